namespace Belraren.view
{
    public partial class Main
    {
        /// <summary>The serial window's X3G machine takes its steps per mm from the chosen machine's
        /// model, when the window is made and whenever the printer choice changes.</summary>
        private void InitX3g()
        {
            toolUsbPrinter.Click += (s, e) => LoadX3gMachineModel();
            wiiMachine.PrinterChange += (s, printer) => LoadX3gMachineModel();
        }

        private void LoadX3gMachineModel()
        {
            if (serialForm != null && wiiMachine.CurrentPrinter != null && wiiMachine.machines.TryGetValue(wiiMachine.CurrentPrinter.Name, out var node))
            {
                serialForm.LoadSalifishMachineModel(node);
            }
        }
    }
}
