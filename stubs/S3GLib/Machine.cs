// Stand-in for S3GLib.Machine: the machine the printer window drives. It connects over the serial
// port (the firmware has to answer the version query), watches the printer's build state (paused,
// printing from its own card), runs driver commands and sends a G-code build line by line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using S3GLib.Command;
using S3GLib.Drivers;
using S3GLib.GCode;

namespace S3GLib.Machine
{
    public class MachineState
    {
        public enum State { Disconnected, Connecting, Connected, PrintingFromGCode, PrintingFromSD, Paused, Error }

        public State state;

        public MachineState(State state) { this.state = state; }
    }

    public class MachineStateChangeEvent : EventArgs
    {
        private readonly MachineState state;

        public MachineStateChangeEvent(MachineState state) { this.state = state; }

        public MachineState getState() => state;
    }

    public class MachineProgressEvent : EventArgs
    {
        private readonly long lines, totalLines;

        public MachineProgressEvent(long lines, long totalLines)
        {
            this.lines = lines;
            this.totalLines = totalLines;
        }

        public long getLines() => lines;

        public long getTotalLines() => totalLines;
    }

    public class Machine
    {
        // Build states the printer reports (query 24).
        private const int BuildRunning = 1, BuildPaused = 3;

        private readonly MJSerialObj serial;
        private readonly Driver driver;
        private readonly object stateLock = new object();
        private MachineState.State state = MachineState.State.Disconnected;
        /// <summary>Bumped by every connect and disconnect: the threads of an older session stop.</summary>
        private int session;
        private Thread builder;
        /// <summary>A build this machine started is on the printer (until it finishes or is stopped).</summary>
        private volatile bool ownBuild;

        public event EventHandler<MachineStateChangeEvent> MachineStateChanged;
        public event EventHandler<MachineProgressEvent> MachineProgressChanged;

        public Machine(MJSerialObj serial)
        {
            this.serial = serial;
            driver = new Driver(serial);
        }

        public Driver getDriver() => driver;

        public Driver getDriverQueryInterface() => driver;

        /// <summary>Takes the steps per mm from the machine model's geometry axes.</summary>
        public void LoadMachineModel(XmlNode machineNode) => driver.LoadSteps(machineNode);

        public bool isConnected()
        {
            var s = state;
            return serial.IsOpen && s != MachineState.State.Disconnected && s != MachineState.State.Connecting && s != MachineState.State.Error;
        }

        /// <summary>Opens the port and asks the firmware's version; no answer ends in Error.</summary>
        public void connect(string portName, int baudRate)
        {
            disconnect();
            int mine = Interlocked.Increment(ref session);
            driver.cancel = false;
            SetState(MachineState.State.Connecting);
            Base.logger.Log("Connecting to " + portName + " at " + baudRate);
            new Thread(() => Connect(portName, baudRate, mine)) { IsBackground = true, Name = "X3G connect" }.Start();
        }

        private void Connect(string portName, int baudRate, int mine)
        {
            try
            {
                serial.Open(portName, baudRate);
                Version version = null;
                for (int attempt = 0; version == null; attempt++)
                {
                    try { version = driver.getVersion(); }
                    catch (Exception e) when (IsLinkError(e) && attempt < 2 && mine == session) { }
                }
                if (mine != session) return;
                Base.logger.Log("Connected, firmware " + version);
                SetState(MachineState.State.Connected);
                Watch(mine);
            }
            catch (Exception e) when (IsLinkError(e))
            {
                if (mine != session) return;
                Base.logger.Log("No printer answers on " + portName + ": " + e.Message);
                serial.Close();
                SetState(MachineState.State.Error);
            }
        }

        /// <summary>Asks the printer's build state twice a second: a pause made on the printer, a
        /// resume, or a build from its own card shows here. A printer that stops answering is an Error.</summary>
        private void Watch(int mine)
        {
            int failures = 0;
            while (mine == session)
            {
                Thread.Sleep(400);
                int build;
                try
                {
                    build = driver.BuildState();
                    failures = 0;
                }
                catch (Exception e) when (IsLinkError(e))
                {
                    if (mine != session) return;
                    if (++failures < 3) continue;
                    Base.logger.Log("The printer stopped answering: " + e.Message);
                    Lost(mine);
                    return;
                }
                lock (stateLock)
                {
                    if (mine != session) return;
                    var s = state;
                    if (build == BuildPaused && (s == MachineState.State.PrintingFromGCode || s == MachineState.State.PrintingFromSD))
                        SetState(MachineState.State.Paused);
                    else if (build == BuildRunning && (s == MachineState.State.Paused || s == MachineState.State.Connected))
                        SetState(ownBuild ? MachineState.State.PrintingFromGCode : MachineState.State.PrintingFromSD);
                    else if (build != BuildRunning && build != BuildPaused && s == MachineState.State.PrintingFromSD)
                        SetState(MachineState.State.Connected);
                }
            }
        }

        public void disconnect()
        {
            Interlocked.Increment(ref session);
            StopBuild();
            serial.Close();
            SetState(MachineState.State.Disconnected);
        }

        /// <summary>Runs one driver command now; a port that fails is logged.</summary>
        public void runCommand(DriverCommand command)
        {
            if (!isConnected()) return;
            try { command.Run(driver); }
            catch (Exception e) when (IsLinkError(e) || e is OperationCanceledException)
            {
                Base.logger.Log("Command not sent: " + e.Message);
            }
        }

        /// <summary>Starts a build of the source's lines: build start with the file name, every
        /// line's commands (waiting while the printer's buffer is full), build end; progress after each line.</summary>
        public void buildDirect(GCodeSource source)
        {
            lock (stateLock)
            {
                if (!isConnected() || builder != null || state != MachineState.State.Connected) return;
                driver.cancel = false;
                ownBuild = true;
                SetState(MachineState.State.PrintingFromGCode);
                int mine = session;
                builder = new Thread(() => Build(source, mine)) { IsBackground = true, Name = "X3G build" };
                builder.Start();
            }
        }

        private void Build(GCodeSource source, int mine)
        {
            try
            {
                driver.BuildStart();
                var parser = new GCodeParser();
                parser.init(driver);
                var queue = new Queue<DriverCommand>();
                long total = source.lines.Count;
                Base.logger.Log("Build started: " + total + " lines");
                for (int i = 0; i < total; i++)
                {
                    parser.parse(source.lines[i], queue);
                    while (queue.Count > 0) queue.Dequeue().Run(driver);
                    if (driver.cancel) return;
                    if ((i + 1) * 1000L / total != i * 1000L / total)
                        MachineProgressChanged?.Invoke(this, new MachineProgressEvent(i + 1, total));
                }
                driver.BuildEnd();
                // Sent; the printer still has its buffer to work off.
                while (!driver.cancel && !driver.IsFinished()) Thread.Sleep(200);
                lock (stateLock)
                {
                    if (driver.cancel || mine != session) return;
                    ownBuild = false;
                    builder = null;
                    Base.logger.Log("Build finished");
                    SetState(MachineState.State.Connected);
                }
            }
            catch (OperationCanceledException) { }
            catch (Exception e)
            {
                if (driver.cancel || mine != session) return;
                Base.logger.Log("Build broken off: " + e.Message);
                Lost(mine);
            }
        }

        /// <summary>Stops everything: the build ends, the printer aborts (query 7: motion, heaters and
        /// its buffer).</summary>
        public void stopAll()
        {
            StopBuild();
            if (!isConnected()) return;
            try
            {
                driver.Abort();
                Base.logger.Log("Stopped");
            }
            catch (Exception e) when (IsLinkError(e))
            {
                Base.logger.Log("Stop not sent: " + e.Message);
            }
            lock (stateLock)
            {
                var s = state;
                if (s == MachineState.State.PrintingFromGCode || s == MachineState.State.PrintingFromSD || s == MachineState.State.Paused)
                    SetState(MachineState.State.Connected);
            }
        }

        private void StopBuild()
        {
            Thread running;
            lock (stateLock)
            {
                running = builder;
                builder = null;
                ownBuild = false;
            }
            if (running == null) return;
            driver.cancel = true;
            if (running != Thread.CurrentThread) running.Join(3000);
            driver.cancel = false;
        }

        private void Lost(int mine)
        {
            lock (stateLock)
            {
                if (mine != session) return;
                Interlocked.Increment(ref session);
                builder = null;
                ownBuild = false;
            }
            driver.cancel = true;
            serial.Close();
            SetState(MachineState.State.Error);
        }

        private void SetState(MachineState.State next)
        {
            lock (stateLock)
            {
                if (state == next) return;
                state = next;
            }
            MachineStateChanged?.Invoke(this, new MachineStateChangeEvent(new MachineState(next)));
        }

        internal static bool IsLinkError(Exception e) =>
            e is IOException || e is InvalidDataException || e is TimeoutException || e is UnauthorizedAccessException
            || e is InvalidOperationException || e is ArgumentException;
    }
}
