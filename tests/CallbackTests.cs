/*
 * Checks that the Blend.xPlatform.Win32 callback delegates marshal correctly to native code. Each
 * delegate is either passed to a libc routine (qsort, signal with raise) or turned into a native
 * function pointer and called through an unmanaged function-pointer cast. Each test then checks
 * the arguments the delegate received or the value it returned. GC.KeepAlive keeps each delegate
 * reachable until after its native use.
 */
using System;
using System.Runtime.InteropServices;
using Blend.xPlatform.Win32;
using Xunit;

public unsafe class CallbackTests
{
    [DllImport("libc")]
    static extern void qsort(int* items, nuint count, nuint size, _compare_routine compare);

    [DllImport("libc")]
    static extern IntPtr signal(int number, __sighandler_t handler);

    [DllImport("libc")]
    static extern int raise(int number);

    /// <summary>
    /// The returned pointer is a native thunk that stays valid only while the delegate is
    /// reachable, which is why the tests call GC.KeepAlive after using it.
    /// </summary>
    static IntPtr Native(Delegate d) => Marshal.GetFunctionPointerForDelegate(d);

    [Fact]
    public void CompareRoutineOrdersQsort()
    {
        int[] items = { 3, -1, 2 };
        // qsort passes pointers to elements, so each is read as an int; CompareTo yields the
        // negative, zero or positive result qsort expects.
        _compare_routine compare = (a, b) => (*(int*)a).CompareTo(*(int*)b);
        // fixed pins the array so qsort can reorder its three 4-byte elements in place.
        fixed (int* p = items) qsort(p, 3, sizeof(int), compare);
        Assert.Equal(new[] { -1, 2, 3 }, items);
    }

    [Fact]
    public void SignalHandlerGetsRaisedNumber()
    {
        int got = 0;
        __sighandler_t handler = s => got = s;
        signal(10, handler);
        raise(10);
        // Passing null sends a zero pointer, resetting signal 10 before the handler can be
        // collected.
        signal(10, null);
        GC.KeepAlive(handler);
        Assert.Equal(10, got);
    }

    [Fact]
    public void ThreadStartRoutinesGetArgumentAndReturnExitCode()
    {
        IntPtr got = IntPtr.Zero;
        _beginthread_start_routine_t start = p => got = p;
        _beginthreadex_start_routine_t startex = p => (uint)p + 1;
        ((delegate* unmanaged<IntPtr, void>)Native(start))(7);
        Assert.Equal(7, (int)got);
        // startex returns its argument plus one: 7 gives 8.
        Assert.Equal(8u, ((delegate* unmanaged<IntPtr, uint>)Native(startex))(7));
        GC.KeepAlive(start);
        GC.KeepAlive(startex);
    }

    [Fact]
    public void OnExitResultComesBack()
    {
        _onexit_t onexit = () => 5;
        Assert.Equal(5, ((delegate* unmanaged<int>)Native(onexit))());
        GC.KeepAlive(onexit);
    }

    [Fact]
    public void TranslatorGetsCodeAndInfo()
    {
        uint code = 0;
        IntPtr info = IntPtr.Zero;
        _se_translator_function translate = (c, i) => { code = c; info = i; };
        ((delegate* unmanaged<uint, IntPtr, void>)Native(translate))(0xC0000005, 9);
        GC.KeepAlive(translate);
        Assert.Equal(0xC0000005, code);
        Assert.Equal(9, (int)info);
    }

    [Fact]
    public void TerminateAndUnexpectedCallbacksRun()
    {
        int calls = 0;
        Delegate[] all =
        {
            new terminate_function(() => calls++), new terminate_handler(() => calls++),
            new unexpected_function(() => calls++), new unexpected_handler(() => calls++),
        };
        // Each of the four delegates increments calls once, giving 4.
        foreach (var d in all) ((delegate* unmanaged<void>)Native(d))();
        GC.KeepAlive(all);
        Assert.Equal(4, calls);
    }
}
