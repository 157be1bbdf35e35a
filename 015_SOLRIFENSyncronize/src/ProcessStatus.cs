/*
 * Describes one progress report: a current and total count, the ProcessedItem it concerns, and a
 * Status value naming the stage. StatusText turns the stage name into a label by replacing
 * underscores with spaces and appends a bracketed detail taken from the item: the cabinet's
 * display name from Page.Tag (if any) for cabinet stages, the item's ID for document stages, and nothing
 * for the plain stages. All values are set once in the constructor and are read-only afterwards.
 */
using System;
using System.Globalization;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Syncronize
{
    /// <summary>
    /// 表示用于进度条回调的相关属性。
    /// </summary>
    class ProcessStatus
    {
        /// <summary>
        /// 用于表示集合中存储的相关数据，回调函数通过判断 StatusConst 的值实现不同的功能。
        /// </summary>
        public enum Status
        {
            Starting_Document,
            Processing_Document,
            Completed_Document,

            /// <summary>
            /// The spelling of this member shows up in StatusText as "Starting Cabninet", so
            /// renaming it changes the displayed text.
            /// </summary>
            Starting_Cabninet,
            Processing_Cabinet,
            Completed_Cabinet,

            Starting,
            /// <summary>
            /// Processing has no case in StatusText, so its detail stays empty, as for Starting and
            /// Completed.
            /// </summary>
            Processing,
            Completed,
        }

        /// <summary>
        /// 获取总数。
        /// </summary>
        public int Total { get; private set; }
        /// <summary>
        /// 获取当前值。
        /// </summary>
        public int Current { get; private set; }
        /// <summary>
        /// 获取状态描述。
        /// </summary>
        public string StatusText
        {
            get
            {
                string id = "";
                switch (StatusConst)
                {
                    case Status.Starting:
                    case Status.Completed:
                        id = "";
                        break;
                    case Status.Starting_Cabninet:
                    case Status.Processing_Cabinet:
                    case Status.Completed_Cabinet:
                        // Page.Tag must hold an ICabinet, or the cast throws; helpers built by the
                        // statistics dialog have no page, and give no detail.
                        id = this.ProcessedItem.Page == null ? "" : ((ICabinet)this.ProcessedItem.Page.Tag).DisplayName;
                        break;
                    case Status.Starting_Document:
                    case Status.Processing_Document:
                    case Status.Completed_Document:
                        id = this.ProcessedItem.ID;
                        break;
                }
                // For example, Processing_Document with ID "A1" gives "Processing Document[A1]",
                // and Starting gives "Starting[]".
                return string.Format(CultureInfo.InvariantCulture, "{0}[{1}]", StatusConst.ToString().Replace("_", " "), id);
            }
        }
        /// <summary>
        /// 获取用于回调的相关属性。
        /// </summary>
        public ProcessedItem ProcessedItem { get; private set; }
        /// <summary>
        /// 获取集合中的对象类型。
        /// </summary>
        public Status StatusConst { get; private set; }
        /// <summary>
        /// 初始化 ProcessStatus 类的新实例。
        /// </summary>
        /// <param name="processeditem">用于回调的相关属性</param>
        /// <param name="current">当前值。</param>
        /// <param name="total">总数。</param>
        /// <param name="status">集合中的对象类型。</param>
        public ProcessStatus(ProcessedItem processeditem, int current, int total, Status status)
        {
            this.Current = current;
            this.Total = total;
            this.ProcessedItem = processeditem;
            this.StatusConst = status;
        }
    }
}
