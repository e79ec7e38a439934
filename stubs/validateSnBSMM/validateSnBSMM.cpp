// Stand-in for the licence library validateSnBSMM.dll, which is not in this repository and cannot
// be had. It always refuses: fnvalidateSN returns 0 and reads no key, file, date or setting.
// MSVC decorates the export as ?fnvalidateSN@@YAHXZ, the entry point that MainWindow names.

__declspec(dllexport) int fnvalidateSN()
{
    return 0;
}
