namespace Model.Bean
{
    public class CustomBeam
    {
    }
}
