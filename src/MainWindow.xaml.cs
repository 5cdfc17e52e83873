/*
 * Builds the main window for an audio device reached through an IntfWrapper, and records the
 * default input to WAV files. The constructor binds the window to the wrapper, starts the device
 * and adjusts controls by board ID; closing the window clears the binding, stops the device and
 * ends any recording. Load and Save move one set of DSP, mix, monitor, reverb, EQ and
 * dynamic-volume values between the wrapper and either the device itself or an INI file, with the
 * slot chosen by ucSetIdx. Recording runs Rec_Click, then OnDataAvailable for each buffer, then
 * Stop_Click, then OnRecordingStopped, which closes the file and adds it to the list for
 * Play_Click.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;
using TeldavelMstIntfWrapper;
using System.IO;
using System.Diagnostics;

using NAudio.Gui;
using NAudio.Wave;
using NAudio.Mixer;

namespace SolmeLin
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Device wrapper passed in by the caller; it is also the DataContext, so bound controls
        /// read and write its fields directly.
        /// </summary>
        private IntfWrapper intfWrap;
        /// <summary>
        /// Capture device; null when idle and after Cleanup, and rebuilt on every recording.
        /// </summary>
        private IWaveIn waveIn;
        /// <summary>
        /// Open WAV writer; non-null only from Rec_Click until the file is finalized.
        /// </summary>
        private WaveFileWriter writer;
        /// <summary>
        /// Name of the latest recording, kept so OnRecordingStopped can add it to the list after
        /// capture ends.
        /// </summary>
        private string outputFilename;
        /// <summary>
        /// Folder for recordings under the user's temp path, fixed once in the constructor.
        /// </summary>
        private readonly string outputFolder;

        /// <summary>
        /// Needs a wrapper ready to answer GetDeviceName and SetStart; the window starts the device
        /// here and stops it only in MainWindow_Closed.
        /// </summary>
        public MainWindow(IntfWrapper intf)
        {
            InitializeComponent();
            Closed += MainWindow_Closed;
            intfWrap = intf;
            DataContext = intfWrap;
            Title = intfWrap.GetDeviceName();
            intfWrap.SetStart();

            // Boards with ID 8257 get no mic level control: both the slider and its text box are
            // disabled.
            if (intfWrap.ulBoardID == 8257u)
            {
                sliderMic.IsEnabled = false;
                textMic.IsEnabled = false;
            }
            // Boards with ID 8258 hide three buttons, and the music volume is set to 50 on every
            // open, replacing whatever value the wrapper held.
            if (intfWrap.ulBoardID == 8258u)
            {
                // Height is zeroed as well as hidden because Hidden alone still reserves the
                // button's space in the layout.
                btnGt.Visibility = Visibility.Hidden;
                btnGt.Height = 0;
                btn48.Visibility = Visibility.Hidden;
                btn48.Height = 0;
                btnEQ.Visibility = Visibility.Hidden;
                intfWrap.ucMusicVol = 50;
            }

            // setup recording
            outputFolder = System.IO.Path.Combine(Path.GetTempPath(), "TeldavelMst");
            // CreateDirectory does nothing when the folder already exists, so reopening the window
            // is harmless.
            Directory.CreateDirectory(outputFolder);
        }

        //Случай закрытия окна напр. Alt+F4
        void MainWindow_Closed(object sender, EventArgs e)
        {
            this.DataContext = null;   //Для избавления от ошибки "Cannot leave the property in the target", при скрытии вкладок
            // The device is stopped only after the bindings are detached, and Cleanup runs last so
            // a recording in progress still gets a valid file.
            intfWrap.SetStop();
            // A recording still running is stopped and its file completed.
            Cleanup();
        }

        /// <summary>
        /// Loads a preset into the wrapper fields; bound controls then show the new values through
        /// the DataContext.
        /// </summary>
        private void Load_Click(object sender, RoutedEventArgs e)
        {
            // Board 8257 keeps presets on the device itself, so the INI file is skipped entirely.
            if (intfWrap.ulBoardID == 8257u)
            {
                intfWrap.SetLoad();
                return;
            }

            // The INI path lies under the all-users application data folder, and Save_Click builds
            // the same path so both read and write one file.
            string config = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Brarira\Mic Sweets Series\config.ini";
            // One 255-character buffer is shared by every read in LoadPreset, so each value must
            // be parsed before the next call overwrites it.
            StringBuilder sb = new StringBuilder(255);

            // Slots 0 to 6 map to fixed presets and 7 to 11 to the custom sections that Save_Click
            // writes; for example ucSetIdx 8 loads section custom2.
            switch (intfWrap.ucSetIdx)
            {
                case 0:                    
                    LoadPreset("chang1");
                    break;
                case 1:                    
                    LoadPreset("chang2");
                    break;
                case 2:                    
                    LoadPreset("chang3");
                    break;
                case 3:                    
                    LoadPreset("chang4");
                    break;
                case 4:
                    LoadPreset("chang5");
                    break;
                case 5:
                    LoadPreset("radio");
                    break;
                case 6:
                    LoadPreset("hanmai");
                    break;
                case 7:
                    LoadPreset("custom1");
                    break;
                case 8:
                    LoadPreset("custom2");
                    break;
                case 9:
                    LoadPreset("custom3");
                    break;
                case 10:
                    LoadPreset("custom4");
                    break;
                case 11:
                    LoadPreset("custom5");
                    break;
                // An index outside 0 to 11 loads nothing and leaves every field as it was.
                default:
                    break;
            }

            // Each key is read into the shared buffer and parsed at once. A missing key, section
            // or file returns the field's own value as the default, so that field is kept.
            void LoadPreset(string setname)
            {
                Win32.GetPrivateProfileString(setname, "DSP", intfWrap.bDSP.ToString(), sb, 255, config);
                // Byte.Parse throws on any text that is not a whole number from 0 to 255, so a
                // hand-edited value such as 300 or an empty string aborts the load with only the
                // fields before it updated.
                intfWrap.bDSP = Byte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "MIX", intfWrap.bMIX.ToString(), sb, 255, config);
                intfWrap.bMIX = Byte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "MON", intfWrap.bMON.ToString(), sb, 255, config);
                intfWrap.bMON = Byte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "rv_dry", intfWrap.ucRvDry.ToString(), sb, 255, config);
                intfWrap.ucRvDry = Byte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "rv_wet", intfWrap.ucRvWet.ToString(), sb, 255, config);
                intfWrap.ucRvWet = Byte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "rv_size", intfWrap.ucRvSize.ToString(), sb, 255, config);
                intfWrap.ucRvSize = Byte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "rv_damp", intfWrap.ucRvDamp.ToString(), sb, 255, config);
                intfWrap.ucRvDamp = Byte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "eq0", intfWrap.cEQ0.ToString(), sb, 255, config);
                // EQ bands are sbyte, so stored values must lie between -128 and 127, and negative
                // gains such as -6 round-trip through the file as text.
                intfWrap.cEQ0 = sbyte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "eq1", intfWrap.cEQ1.ToString(), sb, 255, config);
                intfWrap.cEQ1 = sbyte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "eq2", intfWrap.cEQ2.ToString(), sb, 255, config);
                intfWrap.cEQ2 = sbyte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "eq3", intfWrap.cEQ3.ToString(), sb, 255, config);
                intfWrap.cEQ3 = sbyte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "eq4", intfWrap.cEQ4.ToString(), sb, 255, config);
                intfWrap.cEQ4 = sbyte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "eq5", intfWrap.cEQ5.ToString(), sb, 255, config);
                intfWrap.cEQ5 = sbyte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "eq6", intfWrap.cEQ6.ToString(), sb, 255, config);
                intfWrap.cEQ6 = sbyte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "eq7", intfWrap.cEQ7.ToString(), sb, 255, config);
                intfWrap.cEQ7 = sbyte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "EQ", intfWrap.bEQ.ToString(), sb, 255, config);
                intfWrap.bEQ = Byte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "DYNVOL_LVL", intfWrap.ucDynvolLevel.ToString(), sb, 255, config);
                intfWrap.ucDynvolLevel = Byte.Parse(sb.ToString());
                Win32.GetPrivateProfileString(setname, "DYNVOL", intfWrap.bDynvol.ToString(), sb, 255, config);
                intfWrap.bDynvol = Byte.Parse(sb.ToString());
            }
        }

        /// <summary>
        /// Stores the current wrapper values into the selected slot, either on the device or in the
        /// INI file.
        /// </summary>
        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // Board 8257 saves on the device, mirroring the early return in Load_Click.
            if (intfWrap.ulBoardID == 8257u)
            {
                intfWrap.SetSave();
                return;
            }

            // Must match the path in Load_Click, or saved custom presets would not be found on
            // load.
            string config = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Brarira\Mic Sweets Series\config.ini";

            switch (intfWrap.ucSetIdx)
            {
              // Only the custom slots 7 to 11 are written. Slots 0 to 6 can be loaded but never
              // saved from here, and the key names must stay identical to those read in LoadPreset.
              case 7:
                Win32.WritePrivateProfileString("custom1", "DSP", intfWrap.bDSP.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "MIX", intfWrap.bMIX.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "MON", intfWrap.bMON.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "rv_dry", intfWrap.ucRvDry.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "rv_wet", intfWrap.ucRvWet.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "rv_size", intfWrap.ucRvSize.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "rv_damp", intfWrap.ucRvDamp.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "eq0", intfWrap.cEQ0.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "eq1", intfWrap.cEQ1.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "eq2", intfWrap.cEQ2.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "eq3", intfWrap.cEQ3.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "eq4", intfWrap.cEQ4.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "eq5", intfWrap.cEQ5.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "eq6", intfWrap.cEQ6.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "eq7", intfWrap.cEQ7.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "EQ", intfWrap.bEQ.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "DYNVOL_LVL", intfWrap.ucDynvolLevel.ToString(), config);
                Win32.WritePrivateProfileString("custom1", "DYNVOL", intfWrap.bDynvol.ToString(), config);
                break;
            case 8:
                Win32.WritePrivateProfileString("custom2", "DSP", intfWrap.bDSP.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "MIX", intfWrap.bMIX.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "MON", intfWrap.bMON.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "rv_dry", intfWrap.ucRvDry.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "rv_wet", intfWrap.ucRvWet.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "rv_size", intfWrap.ucRvSize.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "rv_damp", intfWrap.ucRvDamp.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "eq0", intfWrap.cEQ0.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "eq1", intfWrap.cEQ1.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "eq2", intfWrap.cEQ2.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "eq3", intfWrap.cEQ3.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "eq4", intfWrap.cEQ4.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "eq5", intfWrap.cEQ5.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "eq6", intfWrap.cEQ6.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "eq7", intfWrap.cEQ7.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "EQ", intfWrap.bEQ.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "DYNVOL_LVL", intfWrap.ucDynvolLevel.ToString(), config);
                Win32.WritePrivateProfileString("custom2", "DYNVOL", intfWrap.bDynvol.ToString(), config);
                break;
            case 9:
                Win32.WritePrivateProfileString("custom3", "DSP", intfWrap.bDSP.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "MIX", intfWrap.bMIX.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "MON", intfWrap.bMON.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "rv_dry", intfWrap.ucRvDry.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "rv_wet", intfWrap.ucRvWet.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "rv_size", intfWrap.ucRvSize.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "rv_damp", intfWrap.ucRvDamp.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "eq0", intfWrap.cEQ0.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "eq1", intfWrap.cEQ1.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "eq2", intfWrap.cEQ2.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "eq3", intfWrap.cEQ3.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "eq4", intfWrap.cEQ4.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "eq5", intfWrap.cEQ5.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "eq6", intfWrap.cEQ6.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "eq7", intfWrap.cEQ7.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "EQ", intfWrap.bEQ.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "DYNVOL_LVL", intfWrap.ucDynvolLevel.ToString(), config);
                Win32.WritePrivateProfileString("custom3", "DYNVOL", intfWrap.bDynvol.ToString(), config);
                break;
            case 10:
                Win32.WritePrivateProfileString("custom4", "DSP", intfWrap.bDSP.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "MIX", intfWrap.bMIX.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "MON", intfWrap.bMON.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "rv_dry", intfWrap.ucRvDry.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "rv_wet", intfWrap.ucRvWet.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "rv_size", intfWrap.ucRvSize.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "rv_damp", intfWrap.ucRvDamp.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "eq0", intfWrap.cEQ0.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "eq1", intfWrap.cEQ1.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "eq2", intfWrap.cEQ2.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "eq3", intfWrap.cEQ3.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "eq4", intfWrap.cEQ4.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "eq5", intfWrap.cEQ5.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "eq6", intfWrap.cEQ6.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "eq7", intfWrap.cEQ7.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "EQ", intfWrap.bEQ.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "DYNVOL_LVL", intfWrap.ucDynvolLevel.ToString(), config);
                Win32.WritePrivateProfileString("custom4", "DYNVOL", intfWrap.bDynvol.ToString(), config);
                break;
            case 11:
                Win32.WritePrivateProfileString("custom5", "DSP", intfWrap.bDSP.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "MIX", intfWrap.bMIX.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "MON", intfWrap.bMON.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "rv_dry", intfWrap.ucRvDry.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "rv_wet", intfWrap.ucRvWet.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "rv_size", intfWrap.ucRvSize.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "rv_damp", intfWrap.ucRvDamp.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "eq0", intfWrap.cEQ0.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "eq1", intfWrap.cEQ1.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "eq2", intfWrap.cEQ2.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "eq3", intfWrap.cEQ3.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "eq4", intfWrap.cEQ4.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "eq5", intfWrap.cEQ5.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "eq6", intfWrap.cEQ6.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "eq7", intfWrap.cEQ7.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "EQ", intfWrap.bEQ.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "DYNVOL_LVL", intfWrap.ucDynvolLevel.ToString(), config);
                Win32.WritePrivateProfileString("custom5", "DYNVOL", intfWrap.bDynvol.ToString(), config);                
                break;
            // Indexes 0 to 6 and anything above 11 fall here, so saving those slots writes
            // nothing.
            default:
                break;
            }
        }

        /// <summary>
        /// Starts a new recording, first releasing any previous device and writer.
        /// </summary>
        private void Rec_Click(object sender, RoutedEventArgs e)
        {
            Cleanup();
            // Cleanup has just set waveIn to null, so a fresh capture device is built on every
            // click.
            if (waveIn == null)
                CreateWaveInDevice();

            // Make a filename
            outputFilename = string.Format("TeldavelMst Rec {0:yyy-MM-dd HH-mm-ss}.wav", DateTime.Now);
            // The writer takes the device's format and must exist before StartRecording, because
            // OnDataAvailable writes to it from the first buffer on.
            writer = new WaveFileWriter(System.IO.Path.Combine(outputFolder, outputFilename), waveIn.WaveFormat);
            
            waveIn.StartRecording();
            // Rec is disabled and Stop enabled until OnRecordingStopped reverses them.
            SetControlStates(true);
        }

        /// <summary>
        /// Opens the selected recording by passing its full path to Process.Start; the list holds
        /// file names only, so the folder is joined here.
        /// </summary>
        private void Play_Click(object sender, RoutedEventArgs e)
        {
            // if we have a file selected
            if (listBox.SelectedItem != null)
                Process.Start(System.IO.Path.Combine(outputFolder, (string)listBox.SelectedItem));
        }

        /// <summary>
        /// Only asks the device to stop; the file is finished later, when the RecordingStopped
        /// event arrives.
        /// </summary>
        private void Stop_Click(object sender, RoutedEventArgs e)
        {
            StopRecording();
        }

        /// <summary>
        /// Hands the recordings folder itself to Process.Start.
        /// </summary>
        private void Open_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(outputFolder);
        }

        /// <summary>
        /// Creates the capture device and wires both handlers; Rec_Click calls it after Cleanup and
        /// before building the writer.
        /// </summary>
        private void CreateWaveInDevice()
        {
            waveIn = new WaveIn();
            // WaveFormat(rate, channels) gives 16-bit PCM, so one second of stereo at 44100 Hz is
            // 44100 × 2 channels × 2 bytes = 176,400 bytes of data.
            waveIn.WaveFormat = new WaveFormat(44100, 2); // CD Quality
            waveIn.DataAvailable += OnDataAvailable;
            waveIn.RecordingStopped += OnRecordingStopped;
        }

        /// <summary>
        /// Runs once capture ends, whether through Stop_Click or a device error, and returns the
        /// window to its idle state.
        /// </summary>
        private void OnRecordingStopped(object sender, StoppedEventArgs e)
        {

            // The writer is closed before the file is listed, so a Play that follows opens a
            // complete WAV.
            FinalizeWaveFile();
            // A device error is reported but the partial recording is still finalized and listed.
            if (e.Exception != null)
            {
                System.Windows.MessageBox.Show(String.Format("A problem was encountered during recording {0}",
                                              e.Exception.Message));
            }

            // Items.Add returns the index of the new entry, and selecting it makes the newest
            // recording the target for Play.
            int i = listBox.Items.Add(outputFilename);
            listBox.SelectedIndex = i;

            SetControlStates(false);
        }

        /// <summary>
        /// Releases the device and the writer and nulls both, so calling it again, as Rec_Click and
        /// the Closed handler both do, does nothing more.
        /// </summary>
        private void Cleanup()
        {
            if (waveIn != null)
            {
                waveIn.Dispose();
                waveIn = null;
            }
            FinalizeWaveFile();
        }

        /// <summary>
        /// Disposing the WaveFileWriter writes the final chunk sizes into the WAV header; the null
        /// check keeps it safe to call from both OnRecordingStopped and Cleanup.
        /// </summary>
        private void FinalizeWaveFile()
        {
            if (writer != null)
            {
                writer.Dispose();
                writer = null;
            }
        }

        /// <summary>
        /// Only BytesRecorded bytes are written because the device's buffer can be larger than the
        /// data it filled in this callback.
        /// </summary>
        void OnDataAvailable(object sender, WaveInEventArgs e)
        {
            writer.Write(e.Buffer, 0, e.BytesRecorded);
        }

        /// <summary>
        /// Does nothing when no device exists, for example when Stop is pressed before any
        /// recording.
        /// </summary>
        private void StopRecording()
        {
            if (waveIn != null)
                waveIn.StopRecording();
        }
        /// <summary>
        /// Keeps Rec and Stop opposite, so only one of them can be clicked at a time.
        /// </summary>
        private void SetControlStates(bool isRecording)
        {
            Rec.IsEnabled = !isRecording;
            Stop.IsEnabled = isRecording;
        }
    }
}
