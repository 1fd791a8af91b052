/*
 * Runs a Windows Forms window inside a DCI application process. The constructor starts the form on
 * its own STA thread. start() then blocks in a heartbeat loop until IsStopped is set, and stop()
 * closes the form on its own thread and waits for that thread before calling base.stop(). Spring's
 * ContextRegistry.GetContext is called both in the constructor and at the top of start().
 */
using System;
using vs.com.dalbero.evdalor.telrerel.dci.ped.impl ;
using vs.com.dalbero.evdalor.telrerel.dci.ped.itf;
using vs.com.dalbero.quabenex.telrerel.dci.ped.itf;

using System.Windows.Forms;
using System.Threading;

namespace vs.com.galretro.dds3.basic.maeclient
{
	public class EntryPoint : DCIApplicationBase
	{
        private Form1 m_frm;
        private Thread m_thdForm;

        public EntryPoint(IDCIConfiguration idcic, IDCILog idcil)
			: base(idcic, idcil)
		{
			Spring.Context.Support.ContextRegistry.GetContext();
            // Application.Run needs a single-threaded apartment, and apartment state can only be
            // set before Start. m_frm is assigned inside this thread, so other threads can see it
            // as null for a short time, which the wait loop in stop() allows for.
            m_thdForm = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                m_frm = new Form1();
                Application.Run(m_frm);
            });
            m_thdForm.SetApartmentState(ApartmentState.STA);
            m_thdForm.Start();
		}

        public override bool init()
        {
            base.init();
            Console.Out.WriteLine(System.Reflection.Assembly.GetExecutingAssembly().FullName + ": init() is called.");
            return true;
        }

        public override bool start()
        {
            base.start();
            Console.Out.WriteLine(System.Reflection.Assembly.GetExecutingAssembly().FullName + ": start() is called.");

            Spring.Context.Support.ContextRegistry.GetContext();

            // A heartbeat that throws is logged at level 5 and the loop goes on. Because of the
            // 3000 ms sleep, a change to IsStopped is noticed up to about 3 seconds late.
            while (!IsStopped)
            {
                try
                {
                    this.DCIProcessLife.onHeartBeating();
                }
                catch (Exception ex)
                {
                    this.log(5, "maeclient\\EntryPoint.start(): DCIProcessLife.onHeartBeating(): is failed.\n" + ex);
                }

                Thread.Sleep(3000);
            }

            Console.Out.WriteLine("maeclient\\EntryPoint.start(): down.");

            return true;
        }

        public override void stop()
        {
            // Once IsTaskDisposing is set, later calls return at once without closing the form or
            // calling base.stop() again.
            if (IsTaskDisposing)
                return;

            IsTaskDisposing = true;
            if (m_thdForm != null)
            {
                // Close must run on the form's own thread, once it has shown the form; a form the
                // user has closed already is left. Join then waits for Application.Run to return,
                // so the form's closing cleanup finishes before base.stop().
                while (m_thdForm.IsAlive && (m_frm == null || !m_frm.IsHandleCreated))
                    Thread.Sleep(50);
                if (m_thdForm.IsAlive)
                    m_frm.Invoke((Action)(() => { m_frm.Close(); }));
                m_thdForm.Join();
            }

            base.stop();
        }
    }
}
