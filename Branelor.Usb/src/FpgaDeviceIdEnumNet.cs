using System.Runtime.InteropServices;

namespace Branelor.Usb
{
  /// <summary>
  /// Enumeration of possible FPGA devices.
  /// Please note that the software can identify devices in principle, that it is not aware of.
  /// </summary>
  /// <remarks>Please note that the software can identify devices in principle, that it is not aware of.</remarks>
  public enum FpgaDeviceIdEnumNet
  {
    /// <summary>
    /// A device is not connected
    /// </summary>
    /// <remarks>A device is not connected</remarks>
    DeviceNotConnected = 0,
    /// <summary>
    /// A MEA2100 Interface Board.
    /// </summary>
    /// <remarks>A MEA2100 Interface Board.</remarks>
    Mea21Interfaceboard = 1,
    /// <summary>
    /// A MEA2100 headstage.
    /// </summary>
    /// <remarks>A MEA2100 headstage.</remarks>
    Mea21Headstage = 2,
    /// <summary>
    /// A MEA2100 STG.
    /// </summary>
    /// <remarks>A MEA2100 STG.</remarks>
    Mea21STG = 3,
    /// <summary>
    /// An ME256 headstage.
    /// </summary>
    /// <remarks>An ME256 headstage.</remarks>
    MultiwellHeadstage = 4,
    /// <summary>
    /// An ME256 Interfaceboard.
    /// </summary>
    /// <remarks>An ME256 Interfaceboard.</remarks>
    MultiwellInterfaceboard = 5,
    /// <summary>
    /// A PELTAVIK-DACQ Interface Board. (In MCRack the PeltavikDacqInterfaceboard is treated as an BRANELOR Amp Interface Board)
    /// </summary>
    /// <remarks>A PELTAVIK-DACQ Interface Board. (In MCRack the PeltavikDacqInterfaceboard is treated as an BRANELOR Amp Interface Board)</remarks>
    PeltavikDacqInterfaceboard = 6,
    /// <summary>
    /// A PELTAVIK-DACQ headstage. (In MCRack the PeltavikDacqHeadstage is treated as an BRANELOR Amp Headstage)
    /// </summary>
    /// <remarks>A PELTAVIK-DACQ headstage. (In MCRack the PeltavikDacqHeadstage is treated as an BRANELOR Amp Headstage)</remarks>
    PeltavikDacqHeadstage = 7,
    /// <summary>
    /// A hardware component of a now discarded CMOS MEA project.
    /// </summary>
    /// <remarks>A hardware component of a now discarded CMOS MEA project.</remarks>
    CmosMeaInterfaceboard = 8,
    /// <summary>
    /// A hardware component of a now discarded CMOS MEA project.
    /// </summary>
    /// <remarks>A hardware component of a now discarded CMOS MEA project.</remarks>
    CmosMeaHeadstage = 9,
    /// <summary>
    /// An ME2100 Interfaceboard.
    /// </summary>
    /// <remarks>An ME2100 Interfaceboard.</remarks>
    Me2100Interfaceboard = 11,
    /// <summary>
    /// An ME2100 InVivo SignalCollector Unit.
    /// </summary>
    /// <remarks>An ME2100 InVivo SignalCollector Unit.</remarks>
    Me2100InvivoSignalCollectorUnit = 12,
    /// <summary>
    /// An ME2100 InVitro SignalCollector Unit.
    /// </summary>
    /// <remarks>An ME2100 InVitro SignalCollector Unit.</remarks>
    Me2100InvitroSignalCollectorUnit = 28,
    /// <summary>
    /// An ME2100 (adapter) headstage.
    /// </summary>
    /// <remarks>An ME2100 (adapter) headstage.</remarks>
    Me2100_32Headstage = 13,
    /// <summary>
    /// An MEA2100_256 Interfaceboard.
    /// </summary>
    /// <remarks>An MEA2100_256 Interfaceboard.</remarks>
    Mea2100_256Interfaceboard = 14,
    /// <summary>
    /// An MEA2100_256 headstage.
    /// </summary>
    /// <remarks>An MEA2100_256 headstage.</remarks>
    Mea2100_256Headstage = 15, 
    /// <summary>
    /// An MEA2100 wireless interface facility.
    /// </summary>
    /// <remarks>An MEA2100 wireless interface facility.</remarks>
    W2100Interfaceboard = 16,
    /// <summary>
    /// An MEA2100 wireless receiver.
    /// </summary>
    /// <remarks>An MEA2100 wireless receiver.</remarks>
    W2100WirelessReceiver = 17,
    /// <summary>
    /// An MEA2100 wireless receiver (Analog Ground).
    /// </summary>
    /// <remarks>An MEA2100 wireless receiver (Analog Ground).</remarks>
    W2100WirelessReceiverAnalog = 18,
    /// <summary>
    /// An MEA2100 MINI-HS60 headstage (iCE40 version)
    /// </summary>
    /// <remarks>An MEA2100 MINI-HS60 headstage (iCE40 version)</remarks>
    Mea2100Mini60PICiCE40Headstage = 19,
    /// <summary>
    /// An MEA2100 BetaScreen headstage.
    /// </summary>
    /// <remarks>An MEA2100 BetaScreen headstage.</remarks>
    Mea2100BetaScreenHeadstage = 20,
    /// <summary>
    /// An MEA2100 UpAdapter32 headstage.
    /// </summary>
    /// <remarks>An MEA2100 UpAdapter32 headstage.</remarks>
    Me2100UPA32Headstage = 21,
    /// <summary>
    /// An MEA2100_256/MC_Card 256 MultiWell-HEADSTAGE (Renamed to ME256 Headstage).
    /// </summary>
    /// <remarks>An MEA2100_256/MC_Card 256 MultiWell-HEADSTAGE (Renamed to ME256 Headstage).</remarks>
    MultiwellMiniHeadstage = 22,
    /// <summary>
    /// An MEA2100 MINI-HS120 headstage.
    /// </summary>
    /// <remarks>An MEA2100 MINI-HS120 headstage.</remarks>
    Mea2100Mini120Headstage = 23,
    /// <summary>
    /// An MEA2100 MINI-HS60 headstage (ECP5 version)
    /// </summary>
    /// <remarks>An MEA2100 MINI-HS60 headstage (ECP5 version)</remarks>
    Mea2100Mini60ECP5Headstage = 24,
    /// <summary>
    /// An old type of IOM
    /// </summary>
    /// <remarks>An old type of IOM</remarks>
    LIH30Interfaceboard = 65,
    /// <summary>
    /// An old type of IOM
    /// </summary>
    /// <remarks>An old type of IOM</remarks>
    LIH30ADCCtrl = 66,
    /// <summary>
    /// A Golden FPGA in FLASH download mode. (Application Mode only).
    /// </summary>
    /// <remarks>A Golden FPGA in FLASH download mode. (Application Mode only).</remarks>
    IFB30GoldenInterfaceboard = 254,
    /// <summary>
    /// A device that has no headstage attached.
    /// </summary>
    /// <remarks>A device that has no headstage attached.</remarks>
    DeviceHasNoHeadstage = 4096,
  }
}
