namespace Model.Bean
{
    public class ShortcutBean
    {
    }
}
