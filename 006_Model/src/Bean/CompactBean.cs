namespace Model.Bean
{
    public class CompactBean
    {
    }
}
