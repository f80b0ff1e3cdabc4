// Stand-in for the AgilentN57xx IVI-COM driver, its IVI DCPwr interop types and the
// instrument: one power supply output kept in memory.
using System.Collections.Generic;
using Ivi.DCPwr.Interop;

namespace Ivi.DCPwr.Interop
{
    public enum IviDCPwrMeasurementTypeEnum { IviDCPwrMeasurementTypeVoltage }

    public class IIviDCPwrOutput
    {
        public double VoltageLevel, CurrentLimit, TriggeredVoltageLevel;
        public bool Enabled;

        public double Measure(IviDCPwrMeasurementTypeEnum type) { return Enabled ? VoltageLevel : 0; }
    }

    public class IviDCPwrOutputs : Dictionary<string, IIviDCPwrOutput>
    {
        public Dictionary<int, string> Name = new Dictionary<int, string> { { 1, "Output1" } };
    }

    public class IviDCPwrTrigger
    {
        public IIviDCPwrOutput Output;
        bool armed;

        public void Initiate() { armed = true; }

        public void SendSoftwareTrigger() { if (armed) Output.VoltageLevel = Output.TriggeredVoltageLevel; armed = false; }
    }

    public class IviDCPwr
    {
        public IviDCPwrOutputs Outputs = new IviDCPwrOutputs();
        public IviDCPwrTrigger Trigger = new IviDCPwrTrigger();

        public IviDCPwr() { Outputs.Add(Outputs.Name[1], Trigger.Output = new IIviDCPwrOutput()); }
    }
}

namespace AgilentN57xxLib
{
    public class AgilentN57xxClass : AgilentN57xx { }

    public class AgilentN57xx
    {
        public IviDCPwr IviDCPwr = new IviDCPwr();
        public AgilentN57xxUtility Utility = new AgilentN57xxUtility();
        public AgilentN57xxIdentity Identity = new AgilentN57xxIdentity();

        /// <summary>
        /// Ignores the resource name, ID query and option string and opens no session, unlike the
        /// IVI driver, which connects to the instrument at that resource.
        /// </summary>
        public void Initialize(string resourceName, bool idQuery, bool reset, string optionString)
        {
            Utility.Output = IviDCPwr.Trigger.Output;
            if (reset) Utility.Reset();
        }

        public void Close() { }
    }

    public class AgilentN57xxUtility
    {
        public IIviDCPwrOutput Output;

        public void Reset()
        {
            Output.VoltageLevel = Output.CurrentLimit = Output.TriggeredVoltageLevel = 0;
            Output.Enabled = false;
        }
    }

    public class AgilentN57xxIdentity
    {
        public string InstrumentManufacturer = "Stand-in", InstrumentModel = "N57xx", InstrumentFirmwareRevision = "(no instrument)";
    }
}
