namespace Model.Bean
{
    public class BabyBean
    {
    }
}
