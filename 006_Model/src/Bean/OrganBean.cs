namespace Model.Bean
{
    public class OrganBean
    {
    }
}
