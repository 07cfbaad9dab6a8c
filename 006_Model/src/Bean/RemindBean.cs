namespace Model.Bean
{
    public class RemindBean
    {
    }
}
