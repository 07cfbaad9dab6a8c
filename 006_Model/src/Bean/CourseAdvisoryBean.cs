namespace Model.Bean
{
    public class CourseAdvisoryBean
    {
    }
}
