/* Stand-in for Windows' user32.dll under Mono: only LockWindowUpdate, which ReaderHF calls around every
   read and write. It does nothing and returns TRUE. Built by src/IxsaNor.csproj as libuser32stub.so and
   mapped for Mono by the <dllmap> in src/App.config. */
int LockWindowUpdate(void *hWndLock)
{
    (void)hWndLock;
    return 1;
}
