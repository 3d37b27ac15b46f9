/*
 * Stands in for the vendor's native global address library (mdGlobalAddr.dll) on disk, for
 * 010_TalraZo's presence check (GlobalVerifySettings.CheckForMainDll: LoadLibrary then
 * FreeLibrary). It exports nothing: the address work is done by the managed wrapper stand-in
 * stubs/mdGlobalAddr (QuadeVik.mdGlobalAddr), which calls no native code.
 */
int mdGlobalAddrPresent;
