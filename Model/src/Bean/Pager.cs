/*
 * Tracks paging over an in-memory DataTable: the caller sets the page size and data source, calls
 * InitPage to derive totals, then moves with the navigation methods. Each move updates
 * CurrentPage, which is 1-based, and RecordNo, the zero-based index of the page's first row.
 * Navigation methods return true when they repositioned and false when the request was out of
 * range.
 */
using System.Data;

namespace Model.Bean
{
    /// <summary>
    /// 分页实体类
    /// </summary>
    public class Pager
    {
        /// <summary>
        /// Public page-size presets for callers; SetPageSize takes its fallback as an argument
        /// rather than reading these.
        /// </summary>
        public const int DefaultPageSize = 15;
        public const int LittlePageSize = 10;

        private DataTable dataTableSource;

        /// <summary>
        /// 数据源
        /// </summary>
        public DataTable DataTableSource
        {
            get { return dataTableSource; }
            set { dataTableSource = value; }
        }

        private int pageCount;

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount
        {
            get { return pageCount; }
            set { pageCount = value; }
        }

        private int maxRecord;

        /// <summary>
        /// 总数据量
        /// </summary>
        public int MaxRecord
        {
            get { return maxRecord; }
            set { maxRecord = value; }
        }

        private int pageSize;

        /// <summary>
        /// 每页显示多少
        /// </summary>
        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        private int currentPage;

        /// <summary>
        /// 当前页
        /// </summary>
        public int CurrentPage
        {
            get { return currentPage; }
            set { currentPage = value; }
        }

        private int recordNo;

        /// <summary>
        /// 当前记录索引
        /// </summary>
        public int RecordNo
        {
            get { return recordNo; }
            set { recordNo = value; }
        }

        /// <summary>
        /// 初始化分页信息
        /// </summary>
        public void InitPage()
        {
            // Needs DataTableSource set and PageSize nonzero, because PageSize is the divisor and
            // zero throws DivideByZeroException. Pages round up: 31 rows at size 15 give 31/15 = 2
            // with remainder 1, so 3 pages; 30 rows give exactly 2.
            MaxRecord = DataTableSource.Rows.Count;
            PageCount = MaxRecord / PageSize;
            if ((MaxRecord % PageSize) > 0)
            {
                PageCount++;
            }
            // Restarts at page 1 even for an empty table, where PageCount is 0.
            CurrentPage = 1;
            RecordNo = 0;
        }

        /// <summary>
        /// 清空分页信息
        /// </summary>
        public void EmptyPage()
        {
            // Resets counts to zero but keeps PageSize, so a later InitPage can reuse it.
            DataTableSource = null;
            PageCount = 0;
            CurrentPage = 0;
            RecordNo = 0;
            MaxRecord = 0;
        }

        /// <summary>
        /// 首页
        /// </summary>
        public bool FirstPage()
        {
            bool result = false;
            if (CurrentPage != 1)
            {
                CurrentPage = 1;
                RecordNo = 0;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 尾页
        /// </summary>
        public bool LastPage()
        {
            bool result = false;
            // Repositions and returns true whenever RecordNo differs from MaxRecord, including
            // when already on the last page. With 31 rows at size 15, PageCount 3 gives RecordNo
            // 30; with no rows both are 0 and nothing moves.
            if (RecordNo != MaxRecord)
            {
                CurrentPage = PageCount;
                RecordNo = PageSize * (CurrentPage - 1);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 上一页
        /// </summary>
        public bool PreviousPage()
        {
            bool result = false;
            // Decrements first and undoes it on underflow: from page 1 it tries 0, restores 1,
            // leaves RecordNo alone and returns false.
            CurrentPage -= 1;
            if (CurrentPage >= 1)
            {
                RecordNo = PageSize * (CurrentPage - 1);
                result = true;
            }
            else
            {
                CurrentPage = 1;
            }

            return result;
        }

        /// <summary>
        /// 下一页
        /// </summary>
        public bool NextPage()
        {
            bool result = false;
            // Same pattern upward: past the last page CurrentPage is clamped back to PageCount.
            // With no pages PageCount is 0, so CurrentPage ends at 0.
            CurrentPage += 1;
            if (CurrentPage <= PageCount)
            {
                RecordNo = PageSize * (CurrentPage - 1);
                result = true;
            }
            else
            {
                CurrentPage = PageCount;
            }

            return result;
        }

        /// <summary>
        /// 跳至第几页
        /// </summary>
        /// <param name="jumpPage">要跳至的页</param>
        public bool JumpPage(int jumpPage)
        {
            bool result = false;
            // Only 1..PageCount is accepted; anything else returns false and leaves the position
            // unchanged. Jumping to page 2 at size 15 gives RecordNo 15.
            if (jumpPage > 0 && jumpPage <= PageCount)
            {
                CurrentPage = jumpPage;
                RecordNo = PageSize * (jumpPage - 1);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 设置每页显示条数
        /// </summary>
        public void SetPageSize(int pageSize, int dafaultPageSize)
        {
            // Only exactly 0 selects the fallback; a negative size is stored as given. Call this
            // before InitPage, which divides by PageSize.
            if (pageSize == 0)
            {
                PageSize = dafaultPageSize;
            }
            else
            {
                PageSize = pageSize;
            }
        }
    }
}
