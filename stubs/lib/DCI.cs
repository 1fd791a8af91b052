// Stand-in for the DCI host framework's types that EntryPoint uses. The framework is the host
// program's and is not rebuilt: these are only what EntryPoint calls, doing plain work.
namespace vs.com.dalbero.evdalor.telrerel.dci.ped.itf
{
    public interface IDCIConfiguration
    {
    }

    public interface IDCILog
    {
        void log(int iLevel, string sMessage);
    }
}

namespace vs.com.dalbero.quabenex.telrerel.dci.ped.itf
{
    public interface IDCIProcessLife
    {
        void onHeartBeating();
    }
}

namespace vs.com.dalbero.evdalor.telrerel.dci.ped.impl
{
    using vs.com.dalbero.evdalor.telrerel.dci.ped.itf;
    using vs.com.dalbero.quabenex.telrerel.dci.ped.itf;

    public class DCIApplicationBase
    {
        private readonly IDCILog m_idcil;
        private volatile bool m_bStopped;

        public DCIApplicationBase(IDCIConfiguration idcic, IDCILog idcil)
        {
            m_idcil = idcil;
            DCIProcessLife = new ProcessLife(this);
        }

        public IDCIProcessLife DCIProcessLife { get; private set; }

        public bool IsStopped { get { return m_bStopped; } }

        public bool IsTaskDisposing { get; set; }

        public virtual bool init() { return true; }

        public virtual bool start() { return true; }

        // Ends the loop of a start() that waits on IsStopped.
        public virtual void stop() { m_bStopped = true; }

        public void log(int iLevel, string sMessage)
        {
            m_idcil.log(iLevel, sMessage);
        }

        // Notes each beat in the application's log.
        private class ProcessLife : IDCIProcessLife
        {
            private readonly DCIApplicationBase m_app;

            public ProcessLife(DCIApplicationBase app) { m_app = app; }

            public void onHeartBeating() { m_app.log(1, "onHeartBeating()"); }
        }
    }
}
