
namespace Branelor.Usb {
    #region Encapsulator

    #endregion  // Encapsulator

    #region MC_Stimulus 5

    #endregion // MC_Stimulus 5
}
