namespace Controls {
    /// <summary>
    /// 带标志的事件参数.
    /// </summary>
    public class FlagEventArgs : System.EventArgs {
        /// <summary>
        /// 标志值.
        /// </summary>
        public bool Flag { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FlagEventArgs"/> class.
        /// </summary>
        public FlagEventArgs(bool flag) {
            // The flag can be changed by handlers after construction, since the property has a
            // public setter.
            this.Flag = flag;
        }
    }
}
