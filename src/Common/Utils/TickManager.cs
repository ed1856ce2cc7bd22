using System.Collections.Generic;

namespace Common.Utils
{
    /// <summary>
    /// Calls each registered Tick once per frame (GameLoop drives Update). A tick may register or
    /// unregister itself or others from inside its Update: ticks registered then start next frame,
    /// ticks unregistered then are not called again.
    /// </summary>
    public class TickManager
    {
        static TickManager _ins = new TickManager();

        List<Tick> _ticks = new List<Tick>();
        List<Tick> _running = new List<Tick>();

        public static TickManager GetIns()
        {
            return _ins;
        }

        public void Register(Tick tick)
        {
            if (!_ticks.Contains(tick))
            {
                _ticks.Add(tick);
            }
        }

        public void UnRegister(Tick tick)
        {
            _ticks.Remove(tick);
        }

        public bool IsRegister(Tick tick)
        {
            return _ticks.Contains(tick);
        }

        public void Update(float dt)
        {
            _running.Clear();
            _running.AddRange(_ticks);
            for (int i = 0; i < _running.Count; i++)
            {
                if (_ticks.Contains(_running[i]))
                {
                    _running[i].Update(dt);
                }
            }
            _running.Clear();
        }
    }
}
