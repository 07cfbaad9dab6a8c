namespace Model.Bean
{
    public class CurriculaArrangeSingIn
    {
    }
}
