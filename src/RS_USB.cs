/*
 * Sends text commands to an instrument over a serial port and reads replies as newline-terminated
 * text or as an IEEE 488.2 definite-length binary block. Connect opens the SerialPort that the
 * other methods use, and Disconnect closes and disposes it. SendQueryMsg clears the input buffer,
 * sends the command with CR LF and then reads text or binary depending on the command. Both
 * receive methods poll BytesToRead in a loop against timeout_ms, leaving the reply or a status
 * text in RcvMsg and payload bytes in BinDataPoint. Errors show a message box and return false.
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
    /// Class for RS232C(USB)
    /// </summary>
    //*******************************************************
    public class RS_USB : Communication
    {
        /// <summary>
        /// Created by Connect and closed and disposed by Disconnect; it is public, so code outside
        /// this class can also read or write the port.
        /// </summary>
        public SerialPort SerialPort;

        //*******************************************************
        /// <summary>
        /// Connect to specified device.
        /// </summary>
        /// <param name="port">Port name</param>
        /// <param name="speed">Communication Setting Communication Speed</param>
        //*******************************************************
        public override bool Connect(string port, string speed)
        {
            bool Success = false;
            try
            {
                SerialPort = new SerialPort();
                // Only the port name and baud rate are set, e.g. "COM3" and "9600"; data bits,
                // parity, stop bits and handshake keep the SerialPort defaults of 8, none, one and
                // none. A missing name or a port already in use makes Open throw, and the method
                // returns false.
                SerialPort.PortName = port;
                SerialPort.BaudRate = Convert.ToInt32(speed);
                SerialPort.Open();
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
                // Close is skipped on a port that is not open, and Dispose runs either way.
                if (SerialPort.IsOpen)
                {
                    SerialPort.Close();
                }
                SerialPort.Dispose();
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
                // CR LF is added to each command; Write encodes the string with the port's
                // Encoding.
                SndMsg = SndMsg + "\r\n";
                SerialPort.Write(SndMsg);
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
            try
            {
                RcvMsg = "";

                timer.Start();
                // ReadExisting returns everything buffered, so a reply may arrive in several
                // pieces, which are joined until one holds LF. CRs are stripped, the text before
                // the first LF becomes RcvMsg, and the rest of that piece is dropped. The loop
                // spins without sleeping, and timeout_ms counts from the start of the call.
                while (true)
                {
                    if (SerialPort.BytesToRead > 0)
                    {
                        s = SerialPort.ReadExisting();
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
                    }

                    // NoTIMEOUT only hides the message box; false and "TIMEOUT" are returned
                    // regardless.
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

                timer.Stop();
                Success = true;
            }
            catch (Exception e)
            {
                RcvMsg = "Error";
                MessageBox.Show(e.Message);
            }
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

            try
            {
                // Buffered bytes, such as a late reply or data left after a binary block, are
                // discarded so they are not taken as the answer to the new command.
                if (SerialPort.BytesToRead > 0)
                {
                    SerialPort.ReadExisting();
                }
            }
            catch
            {
                RcvMsg = "Error";
                return Success;
            }

            Success = SendMsg(SndMsg);

            if (Success)
            {
                // && binds before ||: a binary read follows ":FETCH:MEASURE:" queries containing
                // ":BINARY?" and any ":HCOPY:SDUMP:DATA?", compared in upper case. Other commands
                // with "?" get a text read, and the rest read nothing.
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
            byte[] rbyte = new byte[10];
            int bin_length;
            int bin_size;
            Stopwatch timer = new Stopwatch();

            try
            {
                RcvMsg = "";

                timer.Start();
                while (true)
                {
                    // The header is "#", a digit n, then n digits of payload size; "#41000" gives
                    // bin_length 4 and bin_size 1000. Only the first decoded character is checked,
                    // and anything but "#" returns false with RcvMsg empty.
                    if (SerialPort.BytesToRead > 0)
                    {
                        SerialPort.Read(rbyte, 0, 1);
                        if (Encoding.Default.GetString(rbyte).Substring(0, 1) != "#")
                        {
                            return Success;
                        }
                        RcvMsg = Encoding.Default.GetString(rbyte).Substring(0, 1);

                        // These waits end with TIMEOUT when the device stops sending in the middle
                        // of the header for timeout_ms.
                        timer.Restart();
                        while (SerialPort.BytesToRead < 1)
                        {
                            if (timer.ElapsedMilliseconds > timeout_ms)
                            {
                                RcvMsg = "TIMEOUT";
                                MessageBox.Show(RcvMsg);
                                return Success;
                            }
                        }
                        SerialPort.Read(rbyte, 0, 1);
                        bin_length = Int32.Parse(Encoding.Default.GetString(rbyte).Substring(0, 1));
                        RcvMsg = RcvMsg + Encoding.Default.GetString(rbyte).Substring(0, 1);

                        // The timer was last restarted after "#", so the digit wait and this wait
                        // share one timeout_ms window. rbyte has 10 bytes, which holds any n from
                        // 1 to 9; an n of 0 leaves an empty string, so Parse throws and the result
                        // is "Error".
                        while (SerialPort.BytesToRead < bin_length)
                        {
                            if (timer.ElapsedMilliseconds > timeout_ms)
                            {
                                RcvMsg = "TIMEOUT";
                                MessageBox.Show(RcvMsg);
                                return Success;
                            }
                        }
                        SerialPort.Read(rbyte, 0, bin_length);
                        bin_size = Int32.Parse(Encoding.Default.GetString(rbyte).Substring(0, bin_length));
                        RcvMsg = RcvMsg + Encoding.Default.GetString(rbyte).Substring(0, bin_length);

                        // A one-digit size of 4 or 0 is reported as "<No binary data>" with false.
                        if (RcvMsg.StartsWith("#14") || RcvMsg.StartsWith("#10"))
                        {
                            RcvMsg = "<No binary data>";
                            return Success;
                        }

                        RcvMsg = "<binary>";

                        BinDataPoint = new byte[bin_size];
                        // Each pass copies all buffered bytes; bytes beyond bin_size are dropped,
                        // yet i still grows by the whole chunk, which ends the loop. Example: with
                        // bin_size 1000, i at 996 and 6 bytes waiting, 4 bytes are stored, 2 are
                        // dropped and i becomes 1002. The timer restarts per chunk, so timeout_ms
                        // limits the gap between chunks.
                        for (int i = 0; i < bin_size; )
                        {
                            if (SerialPort.BytesToRead > 0)
                            {
                                rbyte = new byte[SerialPort.BytesToRead];
                                SerialPort.Read(rbyte, 0, rbyte.Length);
                                for (int j = 0; j < rbyte.Length; j++)
                                {
                                    if (i + j > (bin_size - 1))
                                    {
                                        break;
                                    }
                                    BinDataPoint[i + j] = rbyte[j];
                                }
                                i = i + rbyte.Length;
                                timer.Restart();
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

                    // Reached only while no byte has arrived yet, since a completed block leaves
                    // the loop by break.
                    if (timer.ElapsedMilliseconds > timeout_ms)
                    {
                        RcvMsg = "TIMEOUT";
                        MessageBox.Show(RcvMsg);
                        return Success;
                    }
                }

                timer.Stop();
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
