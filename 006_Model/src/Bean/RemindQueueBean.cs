namespace Model.Bean
{
    public class RemindQueueBean
    {
    }
}
