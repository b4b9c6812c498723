namespace Branelor.Usb
{ }
