/*
 * Builds the register table used by the PelneMex base controller. Each entry pairs a two-character
 * hex key with a PelneMex.SingleRegister that carries two flags and eight named bit positions;
 * afterwards an eight-element BitEnabled array is set on selected registers. The constructor
 * drives the whole flow: it calls RegistRegisters, which fills m_dicReg, then calls SetBitEnabled,
 * then records the entry count in m_iTotalRegCnt. SetBitEnabled reads Define.LoginId at the moment
 * it runs, so an admin login only gets arrays for keys 1C and 5D, while any other login gets
 * arrays for twenty more keys. The registers must be filled before SetBitEnabled runs, because
 * every BitEnabled assignment looks a register up by key.
 */
namespace UnitedUI
{
    /// <summary>
    /// Concrete register map whose only state is what it writes into the base's m_dicReg and
    /// m_iTotalRegCnt.
    /// </summary>
    class RegisterController : PelneMex.RegisterCotrollerBase
    {
        /// <summary>
        /// base() runs first and RegistRegisters second, so the table is complete, its bit masks
        /// are set and it is counted by the time the constructor returns.
        /// </summary>
        public RegisterController() : base()
        {
            RegistRegisters();
        }
        /// <summary>
        /// Overrides the base hook; calling it again assigns the same keys afresh and rebuilds the
        /// BitEnabled arrays against whatever login is current at that time.
        /// </summary>
        public override void RegistRegisters()
        {
            // Each call repeats the key as the first argument, then passes two flags, then an
            // empty string, then eight bit names; an empty name marks a position with nothing
            // named, e.g. register 01 names only its last four positions, CH4_EN down to CH1_EN.
            m_dicReg["01"] = new PelneMex.SingleRegister("01", false, false, "", "", "", "", "", "CH4_EN", "CH3_EN", "CH2_EN", "CH1_EN");
            m_dicReg["05"] = new PelneMex.SingleRegister("05", true, false, "", "DC_DIFF", "SEN_TUNE_EN", "", "", "MICOM_SLEEP", "MFM_2ND_OPT_1", "MFM_2ND_OPT_0", "");
            m_dicReg["06"] = new PelneMex.SingleRegister("06", true, false, "", "I2C_ID_6", "I2C_ID_5", "I2C_ID_4", "I2C_ID_3", "I2C_ID_2", "I2C_ID_1", "I2C_ID_0", "WR_BIT");
            m_dicReg["08"] = new PelneMex.SingleRegister("08", true, false, "", "MFM_03_04_3", "MFM_03_04_2", "MFM_03_04_1", "MFM_03_04_0", "MFM_01_02_3", "MFM_01_02_2", "MFM_01_02_1", "MFM_01_02_0");
            m_dicReg["09"] = new PelneMex.SingleRegister("09", true, false, "", "MFM_07_08_3", "MFM_07_08_2", "MFM_07_08_1", "MFM_07_08_0", "MFM_05_06_3", "MFM_05_06_2", "MFM_05_06_1", "MFM_05_06_0");
            m_dicReg["0A"] = new PelneMex.SingleRegister("0A", true, false, "", "MFM_11_12_3", "MFM_11_12_2", "MFM_11_12_1", "MFM_11_12_0", "MFM_09_10_3", "MFM_09_10_2", "MFM_09_10_1", "MFM_09_10_0");
            m_dicReg["0B"] = new PelneMex.SingleRegister("0B", true, false, "", "MFM_15_16_3", "MFM_15_16_2", "MFM_15_16_1", "MFM_15_16_0", "MFM_13_14_3", "MFM_13_14_2", "MFM_13_14_1", "MFM_13_14_0");
            m_dicReg["0C"] = new PelneMex.SingleRegister("0C", true, false, "", "MFM_19_20_3", "MFM_19_20_2", "MFM_19_20_1", "MFM_19_20_0", "MFM_17_18_3", "MFM_17_18_2", "MFM_17_18_1", "MFM_17_18_0");
            m_dicReg["0D"] = new PelneMex.SingleRegister("0D", true, false, "", "MFM_23_24_3", "MFM_23_24_2", "MFM_23_24_1", "MFM_23_24_0", "MFM_21_22_3", "MFM_21_22_2", "MFM_21_22_1", "MFM_21_22_0");
            m_dicReg["0E"] = new PelneMex.SingleRegister("0E", true, false, "", "", "", "", "", "MFM_25_26_3", "MFM_25_26_2", "MFM_25_26_1", "MFM_25_26_0");
            m_dicReg["0F"] = new PelneMex.SingleRegister("0F", true, false, "", "LERR_PER_7", "LERR_PER_6", "LERR_PER_5", "LERR_PER_4", "LERR_PER_3", "LERR_PER_2", "LERR_PER_1", "LERR_PER_0");
            m_dicReg["10"] = new PelneMex.SingleRegister("10", true, false, "", "CUT_PER_7", "CUT_PER_6", "CUT_PER_5", "CUT_PER_4", "CUT_PER_3", "CUT_PER_2", "CUT_PER_1", "CUT_PER_0");
            m_dicReg["11"] = new PelneMex.SingleRegister("11", true, false, "", "HERR_PER_7", "HERR_PER_6", "HERR_PER_5", "HERR_PER_4", "HERR_PER_3", "HERR_PER_2", "HERR_PER_1", "HERR_PER_0");
            // Like most registers here, 12 packs two four-position groups, HERR_CNT_3 to _0 and
            // then LERR_CNT_3 to _0, each listed from its highest suffix down to _0.
            m_dicReg["12"] = new PelneMex.SingleRegister("12", true, false, "", "HERR_CNT_3", "HERR_CNT_2", "HERR_CNT_1", "HERR_CNT_0", "LERR_CNT_3", "LERR_CNT_2", "LERR_CNT_1", "LERR_CNT_0");
            m_dicReg["13"] = new PelneMex.SingleRegister("13", true, false, "", "LOW_FILTER_3", "LOW_FILTER_2", "LOW_FILTER_1", "LOW_FILTER_0", "TOUCH_CNT_3", "TOUCH_CNT_2", "TOUCH_CNT_1", "TOUCH_CNT_0");
            m_dicReg["14"] = new PelneMex.SingleRegister("14", true, false, "", "CUT_CNT_3", "CUT_CNT_2", "CUT_CNT_1", "CUT_CNT_0", "CUT_CH_CNT_3", "CUT_CH_CNT_2", "CUT_CH_CNT_1", "CUT_CH_CNT_0");
            m_dicReg["15"] = new PelneMex.SingleRegister("15", true, false, "", "MFM_UP_CNT_3", "MFM_UP_CNT_2", "MFM_UP_CNT_1", "MFM_UP_CNT_0", "MFM_UP_CH_CNT_3", "MFM_UP_CH_CNT_2", "MFM_UP_CH_CNT_1", "MFM_UP_CH_CNT_0");
            m_dicReg["16"] = new PelneMex.SingleRegister("16", true, false, "", "UP_HOLD_CNT_7", "UP_HOLD_CNT_6", "UP_HOLD_CNT_5", "UP_HOLD_CNT_4", "UP_HOLD_CNT_3", "UP_HOLD_CNT_2", "UP_HOLD_CNT_1", "UP_HOLD_CNT_0");
            m_dicReg["17"] = new PelneMex.SingleRegister("17", true, false, "", "DOWN_CNT_3", "DOWN_CNT_2", "DOWN_CNT_1", "DOWN_CNT_0", "DOWN_CH_CNT_3", "DOWN_CH_CNT_2", "DOWN_CH_CNT_1", "DOWN_CH_CNT_0");
            m_dicReg["18"] = new PelneMex.SingleRegister("18", true, false, "", "CS_FILTER_3", "CS_FILTER_2", "CS_FILTER_1", "CS_FILTER_0", "CS_TOUCH_CNT_3", "CS_TOUCH_CNT_2", "CS_TOUCH_CNT_1", "CS_TOUCH_CNT_0");
            m_dicReg["19"] = new PelneMex.SingleRegister("19", true, false, "", "", "RF_EXP_TIME_FAST", "CS_FILTER_MD_OPT", "CS_FILTER_EN", "CUT_CAL_HTIME_3", "CUT_CAL_HTIME_2", "CUT_CAL_HTIME_1", "CUT_CAL_HTIME_0");
            m_dicReg["1A"] = new PelneMex.SingleRegister("1A", true, false, "", "SEN_SCHEME_SEL", "SYS_SCHEME_SEL", "MAX_PER_EN", "INIT_BF_CAL_DIS", "INIT_BF_UP_1", "INIT_BF_UP_0", "INIT_BF_DOWN_1", "INIT_BF_DOWN_0");
            m_dicReg["1B"] = new PelneMex.SingleRegister("1B", true, false, "", "MAX_PERCENT_7", "MAX_PERCENT_6", "MAX_PERCENT_5", "MAX_PERCENT_4", "MAX_PERCENT_3", "MAX_PERCENT_2", "MAX_PERCENT_1", "MAX_PERCENT_0");
            m_dicReg["1C"] = new PelneMex.SingleRegister("1C", true, false, "", "", "", "", "SENSE_INIT_OPT", "FAST_BS_OPT_1", "FAST_BS_OPT_0", "", "FAST_BS_EN");
            // Keys 20 through 25 are the only registers created with the second flag set to true.
            m_dicReg["20"] = new PelneMex.SingleRegister("20", true, true, "", "DUMMY_FDUTY2_3", "DUMMY_FDUTY2_2", "DUMMY_FDUTY2_1", "DUMMY_FDUTY2_0", "SENSE_FDUTY_3", "SENSE_FDUTY_2", "SENSE_FDUTY_1", "SENSE_FDUTY_0");
            m_dicReg["21"] = new PelneMex.SingleRegister("21", true, true, "", "", "", "", "", "DUMMY_FDUTY_3", "DUMMY_FDUTY_2", "DUMMY_FDUTY_1", "DUMMY_FDUTY_0");
            m_dicReg["22"] = new PelneMex.SingleRegister("22", true, true, "", "", "", "", "", "CS1_FDUTY_3", "CS1_FDUTY_2", "CS1_FDUTY_1", "CS1_FDUTY_0");
            m_dicReg["23"] = new PelneMex.SingleRegister("23", true, true, "", "", "", "", "", "CS2_FDUTY_3", "CS2_FDUTY_2", "CS2_FDUTY_1", "CS2_FDUTY_0");
            m_dicReg["24"] = new PelneMex.SingleRegister("24", true, true, "", "", "", "", "", "CS3_FDUTY_3", "CS3_FDUTY_2", "CS3_FDUTY_1", "CS3_FDUTY_0");
            m_dicReg["25"] = new PelneMex.SingleRegister("25", true, true, "", "", "", "", "", "CS4_FDUTY_3", "CS4_FDUTY_2", "CS4_FDUTY_1", "CS4_FDUTY_0");
            // The registers created with the first flag false are 01, 34, 36 to 3C, 41 to 44 and
            // 4F; every other key passes true.
            m_dicReg["34"] = new PelneMex.SingleRegister("34", false, false, "", "INIT_CAL_OPT_2", "INIT_CAL_OPT_1", "INIT_CAL_OPT_0", "STS_CLR_EN", "CLK_SEL_1", "CLK_SEL_0", "RB_SEL_1", "RB_SEL_0");
            m_dicReg["35"] = new PelneMex.SingleRegister("35", true, false, "", "SEN_FAST_OPT", "RF_EXP_TIME_6", "RF_EXP_TIME_5", "RF_EXP_TIME_4", "RF_EXP_TIME_3", "RF_EXP_TIME_2", "RF_EXP_TIME_1", "RF_EXP_TIME_0");
            m_dicReg["36"] = new PelneMex.SingleRegister("36", false, false, "", "RESP_OFF_CTRL_2", "RESP_OFF_CTRL_1", "RESP_OFF_CTRL_0", "RESP_CTRL_2", "RESP_CTRL_1", "RESP_CTRL_0", "BF_MODE", "SOFT_RST");
            m_dicReg["37"] = new PelneMex.SingleRegister("37", false, false, "", "STATE_CNT_2", "STATE_CNT_1", "STATE_CNT_0", "CAL_PRE_SCALER_4", "CAL_PRE_SCALER_3", "CAL_PRE_SCALER_2", "CAL_PRE_SCALER_1", "CAL_PRE_SCALER_0");
            m_dicReg["38"] = new PelneMex.SingleRegister("38", false, false, "", "IMP_SEL", "SIN_MULTI_MODE", "CAL_HOLD_TIME_3", "CAL_HOLD_TIME_2", "CAL_HOLD_TIME_1", "CAL_HOLD_TIME_0", "PRESCALE_CLR", "CLK_OFF");
            m_dicReg["39"] = new PelneMex.SingleRegister("39", false, false, "", "SSTVT01_7", "SSTVT01_6", "SSTVT01_5", "SSTVT01_4", "SSTVT01_3", "SSTVT01_2", "SSTVT01_1", "SSTVT01_0");
            m_dicReg["3A"] = new PelneMex.SingleRegister("3A", false, false, "", "SSTVT02_7", "SSTVT02_6", "SSTVT02_5", "SSTVT02_4", "SSTVT02_3", "SSTVT02_2", "SSTVT02_1", "SSTVT02_0");
            m_dicReg["3B"] = new PelneMex.SingleRegister("3B", false, false, "", "SSTVT03_7", "SSTVT03_6", "SSTVT03_5", "SSTVT03_4", "SSTVT03_3", "SSTVT03_2", "SSTVT03_1", "SSTVT03_0");
            m_dicReg["3C"] = new PelneMex.SingleRegister("3C", false, false, "", "SSTVT04_7", "SSTVT04_6", "SSTVT04_5", "SSTVT04_4", "SSTVT04_3", "SSTVT04_2", "SSTVT04_1", "SSTVT04_0");
            m_dicReg["41"] = new PelneMex.SingleRegister("41", false, false, "", "RND_BF_UP_1", "RND_BF_UP_0", "RND_BF_DOWN_1", "RND_BF_DOWN_0", "SEN_BF_UP_1", "SEN_BF_UP_0", "SEN_BF_DOWN_1", "SEN_BF_DOWN_0");
            m_dicReg["42"] = new PelneMex.SingleRegister("42", false, false, "", "RND_BS_UP_1", "RND_BS_UP_0", "RND_BS_DOWN_1", "RND_BS_DOWN_0", "SEN_BS_UP_1", "SEN_BS_UP_0", "SEN_BS_DOWN_1", "SEN_BS_DOWN_0");
            m_dicReg["43"] = new PelneMex.SingleRegister("43", false, false, "", "PWM_D1_3", "PWM_D1_2", "PWM_D1_1", "PWM_D1_0", "PWM_D0_3", "PWM_D0_2", "PWM_D0_1", "PWM_D0_0");
            m_dicReg["44"] = new PelneMex.SingleRegister("44", false, false, "", "PWM_D3_3", "PWM_D3_2", "PWM_D3_1", "PWM_D3_0", "PWM_D2_3", "PWM_D2_2", "PWM_D2_1", "PWM_D2_0");
            m_dicReg["47"] = new PelneMex.SingleRegister("47", true, false, "", "SSTVT_LOOP_7", "SSTVT_LOOP_6", "SSTVT_LOOP_5", "SSTVT_LOOP_4", "SSTVT_LOOP_3", "SSTVT_LOOP_2", "SSTVT_LOOP_1", "SSTVT_LOOP_0");
            m_dicReg["48"] = new PelneMex.SingleRegister("48", true, false, "", "TUNE_SIGN", "TUNED_SSTVT_6", "TUNED_SSTVT_5", "TUNED_SSTVT_4", "TUNED_SSTVT_3", "TUNED_SSTVT_2", "TUNED_SSTVT_1", "TUNED_SSTVT_0");
            // 49 names only its first and last positions, LDO_CAP_FLAG1 and LDO_CAP_FLAG0, which
            // is why its non-admin BitEnabled array is true only at both ends.
            m_dicReg["49"] = new PelneMex.SingleRegister("49", true, false, "", "LDO_CAP_FLAG1", "", "", "", "", "", "", "LDO_CAP_FLAG0");
            m_dicReg["4A"] = new PelneMex.SingleRegister("4A", true, false, "", "", "", "", "", "LDO_CAP_CTRL3", "LDO_CAP_CTRL2", "LDO_CAP_CTRL1", "LDO_CAP_CTRL0");
            m_dicReg["4F"] = new PelneMex.SingleRegister("4F", false, false, "", "", "", "", "", "PORT_MODE_3", "PORT_MODE_2", "PORT_MODE_1", "PORT_MODE_0");
            m_dicReg["59"] = new PelneMex.SingleRegister("59", true, false, "", "UPDN_0_CHECK", "UP_TEST_STS", "DOWN_TEST_STS", "S_BS_TEST", "", "", "RAM_CHK_END", "RAM_CHK_START");
            m_dicReg["5A"] = new PelneMex.SingleRegister("5A", true, false, "", "RAM_CHK_DATA_7", "RAM_CHK_DATA_6", "RAM_CHK_DATA_5", "RAM_CHK_DATA_4", "RAM_CHK_DATA_3", "RAM_CHK_DATA_2", "RAM_CHK_DATA_1", "RAM_CHK_DATA_0");
            m_dicReg["5B"] = new PelneMex.SingleRegister("5B", true, false, "", "FTCR23_START_OPT", "FTCSP_CNT_RESOL_OPT_2", "FTCSP_CNT_RESOL_OPT_1", "FTCSP_CNT_RESOL_OPT_0", "", "FTRNDP_CNT_RESOL_OPT_2", "FTRNDP_CNT_RESOL_OPT_1", "FTRNDP_CNT_RESOL_OPT_0");
            m_dicReg["5C"] = new PelneMex.SingleRegister("5C", true, false, "", "FTCR3_MD_OPT", "FTCR2_MD_OPT", "FTCR1_MD_OPT", "FTTPR_MD_OPT", "FTCR3_START_OPT", "FTCR2_START_OPT", "FTCR1_START_OPT", "FTTPR_START_OPT");
            m_dicReg["5D"] = new PelneMex.SingleRegister("5D", true, false, "", "FT_STATE_2", "FT_STATE_1", "FT_STATE_0", "FTCR23_RESULT_BIT", "FTCR3_RESULT_BIT", "FTCR2_RESULT_BIT", "FTCR1_RESULT_BIT", "FTTPR_RESULT_BIT");
            m_dicReg["5E"] = new PelneMex.SingleRegister("5E", true, false, "", "FTCSP_CNT_MIN_OPT_7", "FTCSP_CNT_MIN_OPT_6", "FTCSP_CNT_MIN_OPT_5", "FTCSP_CNT_MIN_OPT_4", "FTCSP_CNT_MIN_OPT_3", "FTCSP_CNT_MIN_OPT_2", "FTCSP_CNT_MIN_OPT_1", "FTCSP_CNT_MIN_OPT_0");
            m_dicReg["5F"] = new PelneMex.SingleRegister("5F", true, false, "", "FTCSP_CNT_MAX_OPT_7", "FTCSP_CNT_MAX_OPT_6", "FTCSP_CNT_MAX_OPT_5", "FTCSP_CNT_MAX_OPT_4", "FTCSP_CNT_MAX_OPT_3", "FTCSP_CNT_MAX_OPT_2", "FTCSP_CNT_MAX_OPT_1", "FTCSP_CNT_MAX_OPT_0");
            m_dicReg["60"] = new PelneMex.SingleRegister("60", true, false, "", "FTRNDP_CNT_MIN_OPT_7", "FTRNDP_CNT_MIN_OPT_6", "FTRNDP_CNT_MIN_OPT_5", "FTRNDP_CNT_MIN_OPT_4", "FTRNDP_CNT_MIN_OPT_3", "FTRNDP_CNT_MIN_OPT_2", "FTRNDP_CNT_MIN_OPT_1", "FTRNDP_CNT_MIN_OPT_0");
            m_dicReg["61"] = new PelneMex.SingleRegister("61", true, false, "", "FTRNDP_CNT_MAX_OPT_7", "FTRNDP_CNT_MAX_OPT_6", "FTRNDP_CNT_MAX_OPT_5", "FTRNDP_CNT_MAX_OPT_4", "FTRNDP_CNT_MAX_OPT_3", "FTRNDP_CNT_MAX_OPT_2", "FTRNDP_CNT_MAX_OPT_1", "FTRNDP_CNT_MAX_OPT_0");
            m_dicReg["62"] = new PelneMex.SingleRegister("62", true, false, "", "PER_RD_1CH", "CH_SEL_3", "CH_SEL_2", "CH_SEL_1", "CH_SEL_0", "POR_2", "POR_1", "POR_0");
            m_dicReg["63"] = new PelneMex.SingleRegister("63", true, false, "", "", "", "", "CNT_RD_EN_OPT", "MFM_SEL_OPT_3", "MFM_SEL_OPT_2", "MFM_SEL_OPT_1", "MFM_SEL_OPT_0");
            m_dicReg["64"] = new PelneMex.SingleRegister("64", true, false, "", "", "", "", "", "", "BIST3_START", "BIST2_START", "BIST1_START");
            m_dicReg["65"] = new PelneMex.SingleRegister("65", true, false, "", "", "BIST3_0_CHECK", "", "", "", "BIST3_RESULT", "BIST2_RESULT", "BIST1_RESULT");
            m_dicReg["66"] = new PelneMex.SingleRegister("66", true, false, "", "", "", "TCLK_OUT_MODE_1", "TCLK_OUT_MODE_0", "TCLK_DIV_OPT_1", "TCLK_DIV_OPT_0", "TCLK_OUT_SEL", "TCLK_OUT_EN");
            m_dicReg["67"] = new PelneMex.SingleRegister("67", true, false, "", "TSCLK_MFM_SEL_3", "TSCLK_MFM_SEL_2", "TSCLK_MFM_SEL_1", "TSCLK_MFM_SEL_0", "TSCLK_CH_SEL_3", "TSCLK_CH_SEL_2", "TSCLK_CH_SEL_1", "TSCLK_CH_SEL_0");
            m_dicReg["68"] = new PelneMex.SingleRegister("68", true, false, "", "JITT_PCNT_OPT_3", "JITT_PCNT_OPT_2", "JITT_PCNT_OPT_1", "JITT_PCNT_OPT_0", "JITT_PERIOD_1", "JITT_PERIOD_0", "", "JITT_TEST_START");
            m_dicReg["69"] = new PelneMex.SingleRegister("69", true, false, "", "JITT_NUM_8", "JITT_NUM_7", "JITT_NUM_6", "JITT_NUM_5", "JITT_NUM_4", "JITT_NUM_3", "JITT_NUM_2", "JITT_NUM_1");
            // AA names nothing but its last position, which is given the literal name 0.
            m_dicReg["AA"] = new PelneMex.SingleRegister("AA", true, false, "", "", "", "", "", "", "", "", "0");

            // Must run after every register exists, because SetBitEnabled indexes m_dicReg by key;
            // calling it earlier would make those lookups miss.
            SetBitEnabled();
            // Taken from the map itself rather than from a fixed number, so adding or removing a
            // registration line above keeps the count in step.
            m_iTotalRegCnt = m_dicReg.Count;
        }

        /// <summary>
        /// Assigns eight-element BitEnabled arrays whose positions line up, in order, with the
        /// eight names given to each register, as the empty-name positions show. Registers not
        /// assigned here keep whatever BitEnabled their SingleRegister already carries.
        /// </summary>
        public override void SetBitEnabled()
        {
            // Applied for every login. Position 3 (SENSE_INIT_OPT) is false even though it has a
            // name, and so is the unnamed position 6, which leaves only FAST_BS_OPT_1,
            // FAST_BS_OPT_0 and FAST_BS_EN true.
            m_dicReg["1C"].BitEnabled = new bool[] { false, false, false, false, true, true, false, true };

            // Every position of 5D, from FT_STATE_2 down to FTTPR_RESULT_BIT, is false for all
            // logins.
            m_dicReg["5D"].BitEnabled = new bool[] { false, false, false, false, false, false, false, false };

            // Only the admin login skips this block. The check reads Define.LoginId at call time,
            // so a later change of login has no effect until SetBitEnabled runs again.
            if (Define.LoginId != Define.LoginIds.Admin)
            {
                // Each array in this block is false exactly at the register's empty-name positions
                // and true everywhere else; for example, 01 has names only at positions 4 to 7 and
                // so gets four false entries followed by four true.
                m_dicReg["01"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                // 05 leaves positions 2, 3 and 7 unnamed, so only those three entries are false:
                // DC_DIFF and SEN_TUNE_EN at the front and MICOM_SLEEP through MFM_2ND_OPT_0 stay
                // enabled.
                m_dicReg["05"].BitEnabled = new bool[] { true, true, false, false, true, true, true, false };
                m_dicReg["0E"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                // Only position 0 of register 19 is unnamed, so it is the single false entry ahead
                // of RF_EXP_TIME_FAST and the CS_FILTER and CUT_CAL_HTIME bits.
                m_dicReg["19"].BitEnabled = new bool[] { false, true, true, true, true, true, true, true };
                // Registers 21 to 25 share the same layout, four unnamed positions followed by
                // four duty bits, so they all receive the same array.
                m_dicReg["21"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                m_dicReg["22"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                m_dicReg["23"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                m_dicReg["24"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                m_dicReg["25"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                m_dicReg["49"].BitEnabled = new bool[] { true, false, false, false, false, false, false, true };
                m_dicReg["4A"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                m_dicReg["4F"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                // 59 has empty names at positions 4 and 5, between S_BS_TEST and RAM_CHK_END,
                // which gives the two false entries in the middle.
                m_dicReg["59"].BitEnabled = new bool[] { true, true, true, true, false, false, true, true };
                // In 5B only position 4, the unnamed slot between the FTCSP and FTRNDP resolution
                // groups, is false.
                m_dicReg["5B"].BitEnabled = new bool[] { true, true, true, true, false, true, true, true };
                m_dicReg["5D"].BitEnabled = new bool[] { false, false, false, false, false, false, false, false };
                // 63 names positions 3 to 7, CNT_RD_EN_OPT plus the four MFM_SEL_OPT bits, so its
                // first three entries are false.
                m_dicReg["63"].BitEnabled = new bool[] { false, false, false, true, true, true, true, true };
                m_dicReg["64"].BitEnabled = new bool[] { false, false, false, false, false, true, true, true };
                // 65 names BIST3_0_CHECK at position 1 and three result bits at positions 5 to 7;
                // the array enables exactly those four.
                m_dicReg["65"].BitEnabled = new bool[] { false, true, false, false, false, true, true, true };
                // In 68 only position 6 is false, the unnamed slot between JITT_PERIOD_0 and
                // JITT_TEST_START.
                m_dicReg["68"].BitEnabled = new bool[] { true, true, true, true, true, true, false, true };
                // Only the last position of AA, the one named 0, stays true.
                m_dicReg["AA"].BitEnabled = new bool[] { false, false, false, false, false, false, false, true };
            }
        }
    } 
}
