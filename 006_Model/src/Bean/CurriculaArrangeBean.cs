namespace Model.Bean
{
    public class CurriculaArrangeBean
    {
    }
}
