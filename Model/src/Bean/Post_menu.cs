/*
 * Pairs one post id with one menu id; both start null and are set through the Post_id and Menu_id
 * properties.
 */
namespace Model.Bean
{
    public class Post_menu
    {

        private string post_id;

        public string Post_id
        {
            get { return post_id; }
            set { post_id = value; }
        }

        private string menu_id;

        public string Menu_id
        {
            get { return menu_id; }
            set { menu_id = value; }
        }
    }
}
