namespace Class.Data
{
    /// <summary>
    /// Jig relay state: the four relays and whether the jig is a new one, as read by HR.
    /// </summary>
    class CRelay
    {
        #region Private Variables...
        private bool m_bHW12V;
        private bool m_bHW5V;
        private bool m_bHWI2C;
        private bool m_bHWReset;
        private bool m_bNewJig;
        #endregion
        #region Properties...
        public bool HW12V
        {
            get { return m_bHW12V; }
            set { m_bHW12V = value; }
        }
        public bool HW5V
        {
            get { return m_bHW5V; }
            set { m_bHW5V = value; }
        }
        public bool HWI2C
        {
            get { return m_bHWI2C; }
            set { m_bHWI2C = value; }
        }
        public bool HWReset
        {
            get { return m_bHWReset; }
            set { m_bHWReset = value; }
        }
        public bool NewJig
        {
            get { return m_bNewJig; }
            set { m_bNewJig = value; }
        }
        #endregion

        #region Public
        /// <summary>
        /// The HW request data: '0'/'1' for 12V, 5V, I2C and Reset, in that order.
        /// </summary>
        public string GetHWStr()
        {
            return (m_bHW12V ? "1" : "0") + (m_bHW5V ? "1" : "0")
                + (m_bHWI2C ? "1" : "0") + (m_bHWReset ? "1" : "0");
        }
        #endregion
    }
}
