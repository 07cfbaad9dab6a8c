namespace Model.Bean
{
    public class PostBean
    {
    }
}
