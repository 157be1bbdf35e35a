/*
 * Bundles what a progress callback needs about one item: the page and list view it works on, an
 * index into a collection and, for documents, the DocID. ProcessStatus carries one of these and
 * reads Page.Tag for cabinet stages or ID for document stages when building its status text.
 */
using System;
using System.Windows.Forms;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Syncronize
{
    /// <summary>
    /// 用于进度条回调的相关属性。
    /// </summary>
    class ProcessedItem
    {
        /// <summary>
        /// 用来保存来构造 KryptonPageEx 控件。
        /// </summary>
        public KryptonPageEx Page { get; set; }
        /// <summary>
        /// 用来保存来构造 ListView 控件。
        /// </summary>
        public ListView ListView { get; set; }
        /// <summary>
        /// 用来指示集合的 index。
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 如果回调函数处理的是文档，属性值表示文档的 DocID，否则属性可以忽略。
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 初始化 ProcessedItem 类的新实例。
        /// </summary>
        /// <param name="page">KryptonPageEx 控件</param>
        /// <param name="listview">ListView 控件</param>
        /// <param name="id">文档的 DocID</param>
        /// <param name="index">集合的 index</param>
        public ProcessedItem(KryptonPageEx page, ListView listview, string id, int index)
        {
            this.Page = page;
            this.ListView = listview;
            this.Index = index;
            // ID may be null or any string; ProcessStatus reads it only for document stages.
            this.ID = id;
        }
    }
}
