namespace Model.Bean
{
    public class RemindUserBean
    {
    }
}
