/*
 * Holds the inputs for one download-and-save run: the cabinet, the search key pairs, a
 * string-to-int map, the page and list view the save works through, and a slot for a result
 * DataTable. ComplexSearchParameters splits the key pairs into batches of at most 97, and
 * HasComplexData reports whether the pair count is over 98. Both getters read SearchParameters
 * directly, so it must not be null when they are called.
 */
using System.Collections.Generic;
using System.Data;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Syncronize
{
    /// <summary>
    /// 表示一次下载保存操作的所需的相关参数。
    /// </summary>
    class SyncSaveHelper
    {
        /// <summary>
        /// Batches built in ComplexSearchParameters hold one fewer than this (97), while
        /// HasComplexData compares against the full 98.
        /// </summary>
        private const int COMPLEXLIMIT = 98;

        #region 属性

        /// <summary>
        /// 获取或设置准备开始进行保存操作的柜。
        /// </summary>
        public ICabinet Cabinet { get; set; }
        /// <summary>
        /// 获取或设置表示 SearchParameter 的集合。
        /// </summary>
        public Collection<SearchParameter> SearchParameters { get; set; }
        /// <summary>
        /// 获取或设置一个 Dictionary 对象，该对象用来判断下载文档是否存在缓存中。
        /// </summary>
        public Dictionary<string, int> DocumentMapping { get; set; }
        /// <summary>
        /// 获取或设置 KryptonPageEx 控件，用它来进行保存操作。
        /// </summary>
        public KryptonPageEx Page { get; set; }
        /// <summary>
        /// 获取或设置 ListView 控件，用它来进行保存操作。
        /// </summary>
        public ListView ListView { get; set; }
        /// <summary>
        /// 将 SearchParameters 中的键值对按复杂型检索所允许的数目分组，返回分组后的集合。
        /// </summary>
        public Collection<Collection<SearchParameter>> ComplexSearchParameters
        {
            get
            {
                // A new set of batches is built on every read; nothing is cached.
                Collection<Collection<SearchParameter>> list = new Collection<Collection<SearchParameter>>();
                int count = COMPLEXLIMIT - 1;
                Collection<SearchParameter> spbuffers = new Collection<SearchParameter>();
                foreach (SearchParameter sp in SearchParameters)
                {
                    spbuffers.Add(sp);
                    // A batch is closed as soon as it reaches 97 pairs, so 200 pairs give batches
                    // of 97, 97 and 6.
                    if (spbuffers.Count >= count)
                    {
                        list.Add(spbuffers);
                        spbuffers = new Collection<SearchParameter>();
                    }
                }
                // The last buffer is added when it holds pairs: 194 pairs give 97 and 97 (an empty
                // batch would ask for the whole cabinet).
                if (spbuffers.Count > 0) list.Add(spbuffers);
                return list;
            }
        }
        /// <summary>
        /// 用来指示集合中已有的键值对数目是否大于复杂型检索所允许的键值对数目的上限。如果大于检索所允许的最大键值对数目，那么返回 true，否则返回 false。
        /// </summary>
        public bool HasComplexData
        {
            get
            {
                // 98 pairs give false and 99 give true.
                return SearchParameters.Count > COMPLEXLIMIT;
            }
        }

        public DataTable ResultTable { get; set; }

        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化 SyncSaveHelper 类的新实例。
        /// </summary>
        public SyncSaveHelper()
        {
            this.Cabinet = null;
            // Starting with empty collections lets the getters and DocumentMapping be used at once
            // without null checks.
            this.SearchParameters = new Collection<SearchParameter>();
            this.DocumentMapping = new Dictionary<string, int>();
        }
        /// <summary>
        /// 初始化 SyncSaveHelper 类的新实例，并用指定参数对其进行初始化。
        /// </summary>
        /// <param name="cabinet">指定要下载的文档所在的柜。</param>
        /// <param name="searchparameters">指定键值对的集合。</param>
        public SyncSaveHelper(ICabinet cabinet, Collection<SearchParameter> searchparameters)
        {
            this.Cabinet = cabinet;
            // The caller's collection is stored by reference, so later changes to it show up here;
            // DocumentMapping stays null with this constructor.
            this.SearchParameters = searchparameters;
        }
        #endregion
    }
}
