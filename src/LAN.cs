/*
 * Sends text commands to an instrument over a TCP connection and reads its replies as
 * newline-terminated text or as an IEEE 488.2 definite-length binary block. Connect opens the
 * TcpClient that all other methods share through its network stream, and Disconnect closes it.
 * SendQueryMsg first discards pending input, sends the command with CR LF, then chooses a binary
 * or text read from the command. The receive methods poll DataAvailable in a loop until data, a
 * terminator or timeout_ms, leaving the reply or a status text in RcvMsg and payload bytes in
 * BinDataPoint. Errors show a message box and return false.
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
using System.Net;


namespace ST5600PCapp
{
    //*******************************************************
    /// <summary>
    /// Class for LAN
    /// </summary>
    //*******************************************************
    public class LAN : Communication
    {
        /// <summary>
        /// Created by Connect and null before the first Connect; Disconnect closes it but does not
        /// reset the field.
        /// </summary>
        TcpClient LANsocket;

        //*******************************************************
        /// <summary>
        /// Connect to specified device.
        /// </summary>
        /// <param name="IPaddress">IP Address</param>
        /// <param name="port">TCP Port</param>
        //*******************************************************
        public override bool Connect(string IPaddress, string port)
        {
            bool Success = false;
            IPAddress myIP = new IPAddress(0);    // IPアドレス格納用
            try

            {
                // Only a literal IPv4 or IPv6 address is accepted; a host name fails TryParse and
                // Connect returns false without any message.
                if (IPAddress.TryParse(IPaddress, out myIP))
                {
                    LANsocket = new TcpClient();
                    // Nagle's algorithm is turned off so each short command goes out at once
                    // instead of being held to merge with later writes.
                    LANsocket.NoDelay = true;
                    // A port that isn't a number makes Convert throw; the catch then shows the
                    // message and closes the half-made client.
                    LANsocket.Connect(myIP, Convert.ToInt32(port));
                    Success = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                LANsocket.Close();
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
                LANsocket.Close();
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
            byte[] rbyte = new byte[1024];

            try
            {
                // The text is encoded with the system default code page before it is written to
                // the stream.
                SndMsg = SndMsg + "\r\n";
                rbyte = Encoding.Default.GetBytes(SndMsg);
                LANsocket.GetStream().Write(rbyte, 0, rbyte.Length);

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
            byte[] rbyte = new byte[65536];
            string s;
            int n;
            StringBuilder sb = new StringBuilder();
            Stopwatch timer = new Stopwatch();

            try
            {
                RcvMsg = "";

                timer.Start();
                // Each Read takes whatever has arrived, up to 64 KiB, and chunks are joined until
                // one holds LF. CRs are removed, the text before the first LF becomes RcvMsg, and
                // the rest of that chunk is dropped. Example: chunks "OK" and "\r\n" give RcvMsg
                // "OK". The loop spins without sleeping, and timeout_ms counts from the start of
                // the call, so a long reply arriving slowly can still time out.
                while (true)
                {
                    if (LANsocket.GetStream().DataAvailable)
                    {
                        n = LANsocket.GetStream().Read(rbyte, 0, rbyte.Length);
                        s = System.Text.Encoding.Default.GetString(rbyte, 0, n);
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


                    // NoTIMEOUT only suppresses the message box; "TIMEOUT" and false are returned
                    // either way.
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
            byte[] rbyte = new byte[65536];

            try
            {
                // Bytes already waiting, such as a late reply or a block terminator left by
                // ReceiveBinMsg, are read and discarded so they are not taken as the answer to
                // this command. Only one Read of up to 64 KiB is done, so only what it returns is
                // discarded.
                if (LANsocket.GetStream().DataAvailable)
                {
                    LANsocket.GetStream().Read(rbyte, 0, rbyte.Length);
                }
            }
            catch
            {
                // A stream failure here skips the send entirely.
                RcvMsg = "Error";
                return Success;
            }

            Success = SendMsg(SndMsg);

            if (Success)
            {
                // && binds before ||: a binary read follows ":FETCH:MEASURE:" queries containing
                // ":BINARY?" and any ":HCOPY:SDUMP:DATA?", compared in upper case. Other commands
                // with "?" get a text read, and commands without "?" read nothing.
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
                    // The header is "#", a digit n, then n size digits; "#41000" gives bin_length
                    // 4 and bin_size 1000.
                    if (LANsocket.GetStream().DataAvailable)
                    {
                        // A Read waits for its bytes for timeout_ms at most; the length digits are
                        // read until all have come, as Read can return fewer bytes than asked for.
                        LANsocket.ReceiveTimeout = (int)timeout_ms;
                        LANsocket.GetStream().Read(rbyte, 0, 1);
                        // rbyte holds 10 bytes, but only the first decoded character is tested;
                        // anything but "#" returns false with RcvMsg empty.
                        if (Encoding.Default.GetString(rbyte).Substring(0, 1) != "#")
                        {
                            return Success;
                        }
                        RcvMsg = Encoding.Default.GetString(rbyte).Substring(0, 1);

                        LANsocket.GetStream().Read(rbyte, 0, 1);
                        bin_length = Int32.Parse(Encoding.Default.GetString(rbyte).Substring(0, 1));
                        RcvMsg = RcvMsg + Encoding.Default.GetString(rbyte).Substring(0, 1);

                        // bin_length 0 makes Substring return empty and Parse throw.
                        rbyte = new System.IO.BinaryReader(LANsocket.GetStream()).ReadBytes(bin_length);
                        bin_size = Int32.Parse(Encoding.Default.GetString(rbyte).Substring(0, bin_length));
                        RcvMsg = RcvMsg + Encoding.Default.GetString(rbyte).Substring(0, bin_length);

                        // A one-digit size of 4 or 0 is reported as "<No binary data>" and returns
                        // false.
                        if (RcvMsg.StartsWith("#14") || RcvMsg.StartsWith("#10"))
                        {
                            RcvMsg = "<No binary data>";
                            return Success;
                        }

                        RcvMsg = "<binary>";

                        BinDataPoint = new byte[bin_size];

                        // Bytes are read one at a time whenever DataAvailable reports any; the
                        // timer restarts after each, so timeout_ms bounds the pause between bytes.
                        // The terminator after the block is left unread here and is discarded by
                        // the next SendQueryMsg.
                        for (int i = 0; i < bin_size; )
                        {
                            if (LANsocket.GetStream().DataAvailable)
                            {
                                LANsocket.GetStream().Read(rbyte, 0, 1);
                                BinDataPoint[i] = rbyte[0];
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

                    // Reached only while the header's "#" has not arrived, since a finished block
                    // leaves the loop by break.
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
