/*
 * Function class whose only member is an unsafe native pointer field.
 */
namespace Branelor.Usb
{
    public class CRobo_FYITemp_FunctionNet: CBranelorUsbFunctionNet
    {
        unsafe CRobo_FYITemp_Function* m_pFYITemp;
    }
}
