namespace Model.Bean
{
    public class EarnestMoneyBean
    {
    }
}
