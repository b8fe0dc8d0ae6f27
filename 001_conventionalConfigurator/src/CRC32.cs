using System;

namespace conventional_Configurator
{
    // this class is a singleton
    class crc32
    {
        // singleton code starts here
        private static object syncRoot = new object();
        private static volatile crc32 instance;

        // singleton accessor method
        public static crc32 Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new crc32();
                    }
                }

                return instance;
            }
        }

        private crc32()
        {
        }

        // Initial value of the CRC32.
        public uint reset()
        {
            // The CRC starts with all bits set; pass this value as Crc to the first calculate
            // call.
            return 0xFFFFFFFF;
        }

        // Accumulate the CRC32 over the data.
        public UInt32 calculate(UInt32 Crc, UInt32 Data)
        {
            // Accumulate CRC

            Crc ^= Data;
            for (int i = 0; i < 32; ++i)
            {
                if ((Crc & 0x80000000) != 0)
                {
                    Crc = (Crc << 1) ^ 0x04C11DB7;  // Polynomial used in STM32
                }
                else
                {
                    Crc = (Crc << 1);
                }
            }

            // Return Calculated CRC

            return Crc;
        }
    }
}
