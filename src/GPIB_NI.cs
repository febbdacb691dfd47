/*
 * Sends text commands to an instrument over GPIB through the NI-488.2 Device class and reads its
 * replies, either as newline-terminated text or as an IEEE 488.2 definite-length binary block.
 * Connect creates the Device that every other method uses, so it must succeed first, and
 * Disconnect disposes it. SendQueryMsg sends the command with CR LF through SendMsg, then picks
 * ReceiveBinMsg or ReceiveMsg from the command text. Results go into the inherited RcvMsg, which
 * ends as the reply, "<binary>", "<No binary data>", "TIMEOUT" or "Error", while payload bytes
 * land in BinDataPoint. Failures are shown in a message box and returned as false rather than
 * thrown.
 */
using System;
using System.Linq;
using System.Text;
using NationalInstruments;
using NationalInstruments.NI4882;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Diagnostics;


namespace ST5600PCapp
{
    //*******************************************************
    /// <summary>
    /// Class for GPIB(NI)
    /// </summary>
    //*******************************************************
    public class GPIB_NI : Communication
    {
        /// <summary>
        /// Set by Connect and used by every send and receive; it stays null until Connect succeeds,
        /// so a call made before then throws inside its try block and returns false.
        /// </summary>
        Device GpibDevice;

        //*******************************************************
        /// <summary>
        /// Connect to specified device.
        /// </summary>
        /// <param name="BoardID">Board Id of the GPIB-Ethernet.
        ///                 Convert to a number and use.(ex. GPIB1->"1")</param>
        /// <param name="PrimaryAddress">GPIB Address</param>
        //*******************************************************
        public override bool Connect(string BoardID, string PrimaryAddress)
        {
            bool Success = false;
            try
            {
                // The board index and primary address arrive as strings, e.g. "1" and "5";
                // non-numeric or out-of-range text makes Convert throw, and the catch returns
                // false. Secondary address 0 is passed, and each read or write on the device gives
                // up after the library's 3-second timeout.
                GpibDevice = new Device(Convert.ToInt32(BoardID), Convert.ToByte(PrimaryAddress), 0, TimeoutValue.T3s);
                Success = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return Success;
        }



        //*******************************************************
        /// <summary>
        /// Disconnect from the connected device.
        /// </summary>
        //*******************************************************
        public override bool Disconnect()
        {
            bool Success = false;
            try
            {
                // After this the object must not be used for I/O until Connect creates a new
                // Device.
                GpibDevice.Dispose();
                Success = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return Success;
        }



        //*******************************************************
        /// <summary>
        /// Send message to the connected device.
        /// </summary>
        /// <param name="SndMsg">Message</param>
        //*******************************************************
        public override bool SendMsg(string SndMsg)
        {
            bool Success = false;
            try
            {
                // Callers pass bare commands and CR LF is added here, so a caller that adds its
                // own terminator sends it twice.
                SndMsg = SndMsg + "\r\n";
                GpibDevice.Write(SndMsg);
                Success = true;
            }
            catch (Exception e)
            {
                // A failed write also leaves RcvMsg as "Error", and that is what a SendQueryMsg
                // caller sees, because no read follows a failed send.
                RcvMsg = "Error";
                MessageBox.Show(e.Message);
            }
            return Success;
        }


        
        //*******************************************************
        /// <summary>
        /// Recieve message from the connected device.
        /// </summary>
        /// <param name="timeout_ms">Timeout[ms]</param>
        /// <param name="NoTIMEOUT">Don't display TIMEOUT Message</param>
        //*******************************************************
        public override bool ReceiveMsg(long timeout_ms, bool NoTIMEOUT)
        {
            bool Success = false;
            string s = "";
            StringBuilder sb = new StringBuilder();
            Stopwatch timer = new Stopwatch();

            RcvMsg = "";

            timer.Start();
            // A ReadString result may hold only part of a line, so pieces are collected in sb
            // until one contains LF. CRs are stripped, the text before the first LF completes the
            // reply, and any text after it in the same piece is dropped. Example: pieces "1.23"
            // then "4E+00\r\n" give RcvMsg "1.234E+00".
            while (true)
            {
                try
                {
                    s = "";
                    s = GpibDevice.ReadString();
                    s = s.Replace("\r", "");

                    if (s.IndexOf("\n") >= 0)
                    {
                        s = s.Substring(0, s.IndexOf("\n"));
                        sb.Append(s);
                        RcvMsg = sb.ToString();
                        break;
                    }
                    else
                    {
                        sb.Append(s);
                    }

                    // Elapsed time is checked only after a read returns without LF, and each read
                    // can itself block for the 3-second device timeout, so the real wait can
                    // exceed timeout_ms. NoTIMEOUT only hides the message box; false and "TIMEOUT"
                    // are returned either way.
                    if (timer.ElapsedMilliseconds > timeout_ms)
                    {
                        RcvMsg = "TIMEOUT";
                        if (!NoTIMEOUT)
                        {
                            MessageBox.Show(RcvMsg);
                        }
                        return Success;
                    }
                }
                catch (Exception e)
                {
                    // A read that throws while the status lacks IOComplete is treated as a real
                    // failure. When IOComplete is set the loop carries on: s was reset to empty
                    // before the read, so the failed read adds nothing and reading is tried again
                    // until LF or timeout.
                    if ((GpibDevice.GetCurrentStatus() & GpibStatusFlags.IOComplete) == 0)
                    {
                        RcvMsg = "Error";
                        MessageBox.Show(e.Message);
                        return Success;
                    }

                    s = s.Replace("\r", "");

                    if (s.IndexOf("\n") >= 0)
                    {
                        s = s.Substring(0, s.IndexOf("\n"));
                        sb.Append(s);
                        RcvMsg = sb.ToString();
                        break;
                    }
                    else
                    {
                        sb.Append(s);
                    }

                    if (timer.ElapsedMilliseconds > timeout_ms)
                    {
                        RcvMsg = "TIMEOUT";
                        if (!NoTIMEOUT)
                        {
                            MessageBox.Show(RcvMsg);
                        }
                        return Success;
                    }
                }
            }

            timer.Stop();
            Success = true;

            return Success;
        }



        //*******************************************************
        /// <summary>
        /// Send message to the connected device and recieve responce message.
        /// </summary>
        /// <param name="SndMsg">Message</param>
        /// <param name="timeout_ms">Timeout[ms]</param>
        /// <param name="NoTIMEOUT">Don't display TIMEOUT Message</param>
        //*******************************************************
        public override bool SendQueryMsg(string SndMsg, long timeout_ms, bool NoTIMEOUT)
        {
            bool Success = false;
            Success = SendMsg(SndMsg);

            if (Success)
            {
                // && binds tighter than ||, so a binary read follows ":FETCH:MEASURE:" queries
                // containing ":BINARY?" and any ":HCOPY:SDUMP:DATA?" query, matched in upper case.
                // Other commands containing "?" get a text read; commands without one get no read
                // and return only the send result.
                if ((SndMsg.ToUpper().StartsWith(":FETCH:MEASURE:")) && (SndMsg.ToUpper().Contains(":BINARY?")) ||
                    SndMsg.ToUpper().StartsWith(":HCOPY:SDUMP:DATA?"))
                {
                    Success = ReceiveBinMsg(timeout_ms);
                }
                else if (SndMsg.Contains("?"))
                {
                    Success = ReceiveMsg(timeout_ms, NoTIMEOUT);
                }
            }

            return Success;
        }



        //*******************************************************
        /// <summary>
        /// Recieve binary message from the connected device.
        /// </summary>
        /// <param name="timeout_ms">Timeout[ms]</param>
        //*******************************************************
        public override bool ReceiveBinMsg(long timeout_ms)
        {
            bool Success = false;
            byte[] byteData = new byte[1];
            int bin_length;
            int bin_size;
            Stopwatch timer = new Stopwatch();

            RcvMsg = "";

            timer.Start();
            try
            {
                while (true)
                {
                    // The block starts with "#", one digit n, then n digits giving the payload
                    // size. For "#41000" followed by 1000 bytes, bin_length is 4 and bin_size
                    // 1000. A null read means nothing arrived, so the outer loop retries until
                    // timeout_ms.
                    byteData = GpibDevice.ReadByteArray(1);
                    if ((byteData != null))
                    {
                        // Any first byte other than "#" ends the read with false and RcvMsg still
                        // empty.
                        if (Encoding.Default.GetString(byteData).Substring(0, 1) != "#")
                        {
                            return Success;
                        }
                        RcvMsg = Encoding.Default.GetString(byteData).Substring(0, 1);

                        byteData = GpibDevice.ReadByteArray(1);
                        // Int32.Parse throws on a non-digit, which the catch turns into "Error".
                        bin_length = Int32.Parse(Encoding.Default.GetString(byteData).Substring(0, 1));
                        RcvMsg = RcvMsg + Encoding.Default.GetString(byteData).Substring(0, 1);

                        byteData = new byte[bin_length];
                        byteData = GpibDevice.ReadByteArray(bin_length);
                        bin_size = Int32.Parse(Encoding.Default.GetString(byteData).Substring(0, bin_length));
                        RcvMsg = RcvMsg + Encoding.Default.GetString(byteData).Substring(0, bin_length);

                        // A one-digit size of 4 or 0 is reported as "<No binary data>" with false,
                        // and any bytes that follow are not read here.
                        if (RcvMsg.StartsWith("#14") || RcvMsg.StartsWith("#10"))
                        {
                            RcvMsg = "<No binary data>";
                            return Success;
                        }

                        RcvMsg = "<binary>";

                        // Payload bytes are stored one by one; the timer restarts after each byte,
                        // so timeout_ms limits the gap between bytes, not the whole transfer.
                        BinDataPoint = new byte[bin_size];

                        for (int i = 0; i < bin_size; )
                        {
                            byteData = new byte[1];
                            byteData = GpibDevice.ReadByteArray(1);

                            if (byteData != null)
                            {
                                BinDataPoint[i] = byteData[0];
                                timer.Restart();
                                i++;
                            }
                            else
                            {
                                if (timer.ElapsedMilliseconds > timeout_ms)
                                {
                                    RcvMsg = "TIMEOUT";
                                    MessageBox.Show(RcvMsg);
                                    return Success;
                                }
                            }
                        }
                        break;
                    }

                    if (timer.ElapsedMilliseconds > timeout_ms)
                    {
                        RcvMsg = "TIMEOUT";
                        MessageBox.Show(RcvMsg);
                        return Success;
                    }
                }

                timer.Stop();

                // The trailing terminator is consumed so the next read starts cleanly; after a CR,
                // one more byte (the LF) is read. Success is set only once it has been read.
                byteData = GpibDevice.ReadByteArray(1);
                if (byteData[0] == 0x0D)
                {
                    GpibDevice.ReadByteArray(1);
                }
                Success = true;
            }
            catch (Exception e)
            {
                timer.Stop();
                RcvMsg = "Error";
                MessageBox.Show(e.Message);
            }

            return Success;
        }
    }
}
