/*
 * Runs one platform's background work for a lottery. The constructor builds a Class14 from the
 * lottery's configuration and starts five background threads: an initial data load, a polling loop
 * that waits for that load, a verify-code loop, an account-state loop and a web-data loop. The
 * loops poll bool_0 and end once method_1 sets it, and method_1 also aborts the threads. Instances
 * with the same PTName share one verify-code loop, counted in Class11.dictionary_16 and owned
 * through captchaOwners. The instance that creates the count runs the loop, and the loop ends when
 * the count drops to zero.
 */
using IntelligentPlanning;
using static IntelligentPlanning.ConfigurationStatus;
using System;
using System.Collections.Generic;
using System.Threading;

internal class Class24
{
    public Class14 class14_0;
    public Thread thread_0;
    public Thread thread_1;
    public Thread thread_2;
    public Thread thread_3;
    public Thread thread_4;
    public Thread thread_5;
    public Thread thread_6;
    public Thread thread_7;
    public Thread thread_8;
    /// <summary>
    /// Extra named threads; method_1 aborts each one.
    /// </summary>
    public Dictionary<string, Thread> dictionary_0 = new Dictionary<string, Thread>();
    /// <summary>
    /// Holds thread_0 to thread_8 as they are when the constructor adds them. thread_5 to thread_8
    /// are still null at that point, so those slots stay null and method_1 skips them.
    /// </summary>
    private List<Thread> threadList = new List<Thread>();
    /// <summary>
    /// Shared by all instances: maps a PTName to the instance whose thread_2 runs the verify-code
    /// loop. Removing or replacing an entry ends that loop.
    /// </summary>
    private static Dictionary<string, Class24> captchaOwners = new Dictionary<string, Class24>();
    /// <summary>
    /// Stop flag read by the loops in method_4, method_7 and method_8; only method_1 sets it here.
    /// </summary>
    public bool bool_0 = false;
    /// <summary>
    /// Set once the first load in method_3 has returned. It lets method_4 start refreshing, and
    /// later refreshes then skip the form delegates.
    /// </summary>
    public bool bool_1 = false;
    public bool bool_2 = false;
    public string string_0 = "";

    public Class24(string string_1, PTBase ptbase_0)
    {
        this.string_0 = ptbase_0.PTName;
        // Throws KeyNotFoundException if string_1 is not a key of LotteryDic, before any thread is
        // started.
        LotteryConfig config = Class11.configurationStatus_0.LotteryDic[string_1];
        this.class14_0 = new Class14(this, config.Type, ptbase_0, config.RefreshExpect, config.SaveExpect);
        this.thread_0 = new Thread(new ParameterizedThreadStart(method_3));
        this.thread_0.IsBackground = true;
        // thread_0 is passed true, so the first load always asks Class14 to refresh.
        this.thread_0.Start(true);
        this.thread_1 = new Thread(new ThreadStart(method_4));
        this.thread_1.IsBackground = true;
        this.thread_1.Start();
        this.thread_2 = new Thread(new ThreadStart(method_5));
        this.thread_2.IsBackground = true;
        this.thread_2.Start();
        this.thread_3 = new Thread(new ThreadStart(method_7));
        this.thread_3.IsBackground = true;
        this.thread_3.Start();
        this.thread_4 = new Thread(new ThreadStart(method_8));
        this.thread_4.IsBackground = true;
        this.thread_4.Start();
        this.threadList.Add(this.thread_0);
        this.threadList.Add(this.thread_1);
        this.threadList.Add(this.thread_2);
        this.threadList.Add(this.thread_3);
        this.threadList.Add(this.thread_4);
        this.threadList.Add(this.thread_5);
        this.threadList.Add(this.thread_6);
        this.threadList.Add(this.thread_7);
        this.threadList.Add(this.thread_8);
    }

    /// <summary>
    /// Lowers this PTName's count before aborting anything, so the loop below can tell whether
    /// other instances still rely on the verify-code loop.
    /// </summary>
    public void method_1()
    {
        this.bool_0 = true;
        if (Class11.dictionary_16.ContainsKey(this.string_0))
        {
            Class11.dictionary_16[this.string_0]--;
            if (Class11.dictionary_16[this.string_0] == 0)
            {
                Class11.dictionary_16.Remove(this.string_0);
                Class24.captchaOwners.Remove(this.string_0);
            }
        }
        for (int i = 0; i < this.threadList.Count; i++)
        {
            // thread_2 keeps running while the PTName still has a count, because if this instance
            // is the owner its loop serves the others. Once the count is gone it is aborted with
            // the rest.
            if ((this.threadList[i] != null) && !((this.threadList[i] == this.thread_2) && Class11.dictionary_16.ContainsKey(this.string_0)))
            {
                this.threadList[i].Abort();
            }
        }
        foreach (string str in this.dictionary_0.Keys)
        {
            this.dictionary_0[str].Abort();
        }
    }

    /// <summary>
    /// Before bool_1 is set, the refresh is wrapped in the two form delegates. These run on the UI
    /// thread through Invoke, which waits for each to finish; after that only the refresh runs.
    /// Returns Class14.method_1's result, or true when refresh is false. Exceptions are swallowed
    /// and the value held so far is returned.
    /// </summary>
    private bool RefreshOpenData(bool refresh)
    {
        bool flag = true;
        try
        {
            if (!this.bool_1 && (Class11.loadDelegate_0 != null))
            {
                Class0.form_0.Invoke(Class11.loadDelegate_0);
            }
            if (refresh)
            {
                flag = this.class14_0.method_1();
            }
            if (!this.bool_1)
            {
                if (Class11.loadDelegate_1 != null)
                {
                    Class0.form_0.Invoke(Class11.loadDelegate_1);
                }
            }
            else
            {
                return flag;
            }
        }
        catch
        {
        }
        return flag;
    }

    public void method_3(object object_0)
    {
        this.RefreshOpenData(Convert.ToBoolean(object_0));
        // Set whether or not the load succeeded, so method_4 starts polling and later refreshes
        // skip the form delegates.
        this.bool_1 = true;
    }

    public void method_4()
    {
        while (!this.bool_0)
        {
            // Until thread_0 has finished the first load, this waits in 1000 ms steps.
            if ((this.thread_0.ThreadState & ThreadState.Stopped) != 0)
            {
                try
                {
                    if (this.method_0())
                    {
                        this.RefreshOpenData(true);
                    }
                }
                catch
                {
                }
                int millisecondsTimeout = IntelligentPlanning.AppInfo.OpenCodeInterval;
                // With an OpenInterval of exactly 0.2, the wait is fixed at 3000 ms instead of
                // OpenCodeInterval.
                if (Class11.configurationStatus_0.Lottery.OpenInterval == 0.2)
                {
                    millisecondsTimeout = 0xbb8;
                }
                Thread.Sleep(millisecondsTimeout);
            }
            else
            {
                Thread.Sleep(0x3e8);
            }
        }
    }

    /// <summary>
    /// The first instance for a PTName sets the count to 1, registers as owner and calls method_6
    /// every 2000 ms while it still owns the entry. Later instances only raise the count and
    /// return, so their thread_2 ends at once. Nothing is counted when the delegate is null.
    /// </summary>
    public void method_5()
    {
        if (Class11.analysisVerifyCodeDelegate_0 != null)
        {
            if (Class11.dictionary_16.ContainsKey(this.string_0))
            {
                Class11.dictionary_16[this.string_0]++;
            }
            else
            {
                Class11.dictionary_16[this.string_0] = 1;
                Class24.captchaOwners[this.string_0] = this;
                while (Class24.captchaOwners.ContainsKey(this.string_0) && (Class24.captchaOwners[this.string_0] == this))
                {
                    this.method_6(this.string_0, true);
                    Thread.Sleep(0x7d0);
                }
            }
        }
    }

    /// <summary>
    /// Calls the verify-code delegate every 1000 ms until it returns true, so one call can block
    /// for a long time. num starts at 0 on each call, and any exception ends the attempt silently.
    /// </summary>
    public void method_6(string string_1, bool bool_3)
    {
        try
        {
            if (Class11.analysisVerifyCodeDelegate_0 != null)
            {
                int num = 0;
                while (!Class11.analysisVerifyCodeDelegate_0(string_1, ref num))
                {
                    Thread.Sleep(0x3e8);
                }
            }
        }
        catch
        {
        }
    }

    public void method_7()
    {
        if (Class11.gdelegate0_0 != null)
        {
            while (!this.bool_0)
            {
                // Reset every round, so a failed or skipped RefreshAccountsTime falls back to
                // UserStateInterval.
                int num = IntelligentPlanning.AppInfo.UserStateInterval;
                try
                {
                    Class11.gdelegate0_0();
                    if (Class11.ptbase_0.PTLoginStatus && (Class11.scaccountData_0.Configuration.RefreshAccountsTime != ""))
                    {
                        // RefreshAccountsTime is whole seconds, for example "30" becomes 30000 ms. A
                        // value that is not a number throws here and the default interval is used.
                        num = Convert.ToInt32(Class11.scaccountData_0.Configuration.RefreshAccountsTime) * 0x3e8;
                    }
                }
                catch
                {
                }
                Thread.Sleep(num);
            }
        }
    }

    /// <summary>
    /// Calls the web-data delegate every 120000 ms until stopped, and skips this when the delegate
    /// is null. It then replaces PrizeStorage with an empty dictionary every 600000 ms. That second
    /// loop has no exit, so only the abort in method_1 ends it.
    /// </summary>
    public void method_8()
    {
        if (Class11.webDataDelegate_0 != null)
        {
            while (!this.bool_0)
            {
                Class11.webDataDelegate_0();
                Thread.Sleep(0x1d4c0);
            }
        }
        while (true)
        {
            Class11.ptbase_0.PrizeStorage = new Dictionary<string, string>();
            Thread.Sleep(0x927c0);
        }
    }

    /// <summary>
    /// True once the first load has finished.
    /// </summary>
    public bool method_0()
    {
        return this.bool_1;
    }
}
