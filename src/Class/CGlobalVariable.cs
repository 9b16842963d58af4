/*
 * Holds shared program state: a relay object, jig info, a monitor-log flag, and three display
 * callbacks for speed, chip ID and monitor interval, each null until assigned.
 */
namespace Class
{
    class CGlobalVariable
    {
        public delegate void DelDisplaySpeed(ushort speed);
        public delegate void DelDisplayChipId(string chipId);
        public delegate void DelDisplayMonInverval(ushort interval);

        public Class.Data.CRelay Relay = new Class.Data.CRelay();
        public Class.Data.CJigInfo JigInfo = new Class.Data.CJigInfo();
        public DelDisplaySpeed delDisplaySpeed;
        public DelDisplayChipId delDisplayChipId;
        public DelDisplayMonInverval delDisplayMonInterval;

        public bool gMonLogEnabled;
    }
}
