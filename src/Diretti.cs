using System;
using System.Windows.Forms;

namespace AlreVo
{
    /// <summary>
    /// This class manages the direct functions
    /// </summary>
    public static class Diretti
    {
        public enum tipoCmd : int
        {
		    autoAnelloCorrente = 1,
		    resetDefault = 4,
		    resetEeprom = 5,
		    writeToEeprom = 6,
		    autoOffsetExt = 7
        };

        /// <summary>
        /// executes a direct command
        /// </summary>
        /// <param name="cmd"> the command to be executed </param>
        /// <returns> the success of the operation </returns>
        public static bool DoCmd( tipoCmd cmd)
        {
            // Commands go through the ComDir read path, which sends the record code plus 32 with
            // the command number in the first data byte.
            return Protocol.Lettura(Protocol.tipoRecord.ComDir, Convert.ToInt32(cmd), 0);
        }

    }
}
