// Stand-in for the interface's wrapper library: the USB audio device it drives is not here.
// It holds the settings that MainWindow reads and writes, and keeps board 8257's presets in
// memory in place of the device.
using System;
using System.Collections.Generic;

namespace TeldavelMstIntfWrapper
{
    public class IntfWrapper
    {
        private readonly Dictionary<byte, IntfWrapper> kept = new Dictionary<byte, IntfWrapper>();

        // Set TELDAVELMST_BOARD_ID to try each board's layout.
        public uint ulBoardID { get; } = uint.Parse(Environment.GetEnvironmentVariable("TELDAVELMST_BOARD_ID") ?? "0");
        public byte ucMusicVol { get; set; }
        public byte ucSetIdx { get; set; }
        public byte bDSP { get; set; }
        public byte bMIX { get; set; }
        public byte bMON { get; set; }
        public byte ucRvDry { get; set; }
        public byte ucRvWet { get; set; }
        public byte ucRvSize { get; set; }
        public byte ucRvDamp { get; set; }
        public byte bEQ { get; set; }
        public byte ucDynvolLevel { get; set; }
        public byte bDynvol { get; set; }
        public sbyte cEQ0 { get; set; }
        public sbyte cEQ1 { get; set; }
        public sbyte cEQ2 { get; set; }
        public sbyte cEQ3 { get; set; }
        public sbyte cEQ4 { get; set; }
        public sbyte cEQ5 { get; set; }
        public sbyte cEQ6 { get; set; }
        public sbyte cEQ7 { get; set; }

        public string GetDeviceName()
        {
            return "IntfWrapper stand-in, board " + ulBoardID;
        }

        // No device to open or close.
        public void SetStart()
        {
        }

        public void SetStop()
        {
        }

        public void SetSave()
        {
            kept[ucSetIdx] = (IntfWrapper)MemberwiseClone();
        }

        public void SetLoad()
        {
            IntfWrapper p;
            if (!kept.TryGetValue(ucSetIdx, out p))
                return;
            bDSP = p.bDSP;
            bMIX = p.bMIX;
            bMON = p.bMON;
            ucRvDry = p.ucRvDry;
            ucRvWet = p.ucRvWet;
            ucRvSize = p.ucRvSize;
            ucRvDamp = p.ucRvDamp;
            cEQ0 = p.cEQ0;
            cEQ1 = p.cEQ1;
            cEQ2 = p.cEQ2;
            cEQ3 = p.cEQ3;
            cEQ4 = p.cEQ4;
            cEQ5 = p.cEQ5;
            cEQ6 = p.cEQ6;
            cEQ7 = p.cEQ7;
            bEQ = p.bEQ;
            ucDynvolLevel = p.ucDynvolLevel;
            bDynvol = p.bDynvol;
        }
    }
}
