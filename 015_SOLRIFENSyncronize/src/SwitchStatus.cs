/*
 * Event data for view-switch progress, carrying a current value, a maximum and a text. All three
 * are set once in the constructor and are read-only afterwards.
 */
using System;

namespace SOLRIFEN.Syncronize
{
    /// <summary>
    /// 用于切换视图进度回调的方法。
    /// </summary>
    class SwitchStatus:EventArgs
    {
        /// <summary>
        /// 获取控件最大值。
        /// </summary>
        public int Maximum { get; private set; }
        /// <summary>
        /// 获取控件当前值。
        /// </summary>
        public int Value { get; private set; }
        /// <summary>
        /// 获取控件描述。
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// 初始化 SwitchStatus 类的新实例。
        /// </summary>
        /// <param name="value">控件当前值</param>
        /// <param name="maximum">控件最大值。</param>
        /// <param name="text">控件描述。</param>
        public SwitchStatus(int value, int maximum, string text)
        {
            // The constructor takes value before maximum, and nothing checks that value lies
            // between 0 and maximum.
            this.Value = value;
            this.Maximum = maximum;
            this.Text = text;
        }
    }
}
