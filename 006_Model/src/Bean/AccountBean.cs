namespace Model.Bean
{
    public class AccountBean
    {
    }
}
