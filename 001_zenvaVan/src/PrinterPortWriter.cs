/*
 * Sends three groups of ESC-prefixed commands to a named serial port on a background thread. Each
 * step opens its own SerialPort with 8 data bits, no parity and one stop bit, at 9600 baud for the
 * first two steps and 19200 for the last. It writes, then closes. Every exception is swallowed, so
 * a failing step is skipped and the next one still runs.
 */
using System;
using System.IO.Ports;
using System.Threading;

sealed class PrinterPortWriter
{
    /// <summary>
    /// Shared by all three steps; each step overwrites it with a new port, and that step's finally
    /// closes the port it made.
    /// </summary>
    private SerialPort port;
    private string portName = string.Empty;
    private Thread worker;
    private readonly object runLock = new object();
    public PrinterPortWriter(string strPort)
    { portName = strPort; }
    /// <summary>
    /// Each call starts a new thread and overwrites worker; runs take turns, so overlapping calls
    /// do not use the port at the same time.
    /// </summary>
    public void Start()
    {
        worker = new Thread(Run);
        worker.Start();
    }

    private void Run()
    {
        // Holding the lock across all three steps keeps one run's sequence from interleaving with
        // another run's on the same port.
        lock (runLock)
        {
            WriteFirstCommand();
            WriteSecondCommands();
            OpenCashDrawer();
        }
    }

    private void WriteFirstCommand()
    {
        try
        {
            port = new SerialPort(portName, 9600, System.IO.Ports.Parity.None, 8, StopBits.One);
            port.Open();
            port.WriteLine(char.ConvertFromUtf32(27) + StringLookup.alk(-374501868));
            port.Close();
        }
        catch (Exception)
        { }
        finally
        {
            // Close is repeated here so a port left open by a failed write is still released; the
            // inner catch keeps a close error from escaping the worker thread.
            try { if (port != null) port.Close(); }
            catch (Exception) { }
        }
    }

    private void WriteSecondCommands()
    {
        try
        {
            port = new SerialPort(portName, 9600, System.IO.Ports.Parity.None, 8, StopBits.One);
            port.Open();
            port.WriteLine(char.ConvertFromUtf32(27) + StringLookup.alk(-374501783));
            port.WriteLine(char.ConvertFromUtf32(27) + StringLookup.alk(-374584588));
            port.Close();
        }
        catch (Exception)
        { }
        finally
        {
            try { if (port != null) port.Close(); }
            catch (Exception) { }
        }
    }

    private void OpenCashDrawer()
    {
        try
        {
            port = new SerialPort(portName, 19200, System.IO.Ports.Parity.None, 8, StopBits.One);
            port.Open();
            // Sends ESC, 112, 0, a looked-up string and 13, then WriteLine appends its newline.
            port.WriteLine(char.ConvertFromUtf32(27) + char.ConvertFromUtf32(112) + char.ConvertFromUtf32(0) + StringLookup.alk(-374602648) + char.ConvertFromUtf32(13));
            port.Close();
        }
        catch (Exception)
        { }
        finally
        {
            try { if (port != null) port.Close(); }
            catch (Exception) { }
        }
    }
}
