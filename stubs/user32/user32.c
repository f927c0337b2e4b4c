/*
 * Stand-in for the Win32 user32.dll, which Linux lacks. AddSql.HideCheckBox sends TVM_SETITEM
 * through SendMessage to hide a tree node's checkbox; here the call is accepted and does nothing,
 * so the node keeps its checkbox and the trees go on filling. Mapped for Mono in
 * ExcelDBTools.exe.config.
 */
#include <stdint.h>

intptr_t SendMessage(intptr_t hWnd, int Msg, intptr_t wParam, void *lParam)
{
    return 0;
}
