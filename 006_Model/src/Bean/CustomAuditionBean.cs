namespace Model.Bean
{
    public class CustomAuditionBean
    {
    }
}
