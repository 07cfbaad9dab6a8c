namespace Model.Bean
{
    public class BabyFamilyBean
    {
    }
}
