namespace Model.Bean
{
    public class RefundBean
    {
    }
}
