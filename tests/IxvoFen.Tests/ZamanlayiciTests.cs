/*
 * Tests JobScheduler.IsiCalistirmayaDene, which runs a named job unless it ran within the given
 * interval or is still running, and reports through the given log callback. Also tests
 * ServiceHelper.GetHaftalikTarihAraligi, which picks the date window to fetch. xUnit creates a
 * class instance per test, so each test gets its own scheduler and log list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxvoFen.Services;
using Xunit;

namespace IxvoFen.Tests
{
    public class ZamanlayiciTests
    {
        private readonly JobScheduler _zamanlayici = new JobScheduler();
        private readonly List<string> _log = new List<string>();

        [Fact]
        public async Task AraliginIcindekiIkinciCagriAtlanir()
        {
            int sayac = 0;
            Func<CancellationToken, Task> is_ = ct => { sayac++; return Task.CompletedTask; };
            // Job "a", with a three-minute interval, runs once and its second call is skipped. Job
            // "b", with a zero interval, runs both times, giving three runs in total.
            await _zamanlayici.IsiCalistirmayaDene("a", TimeSpan.FromMinutes(3), is_, _log.Add, CancellationToken.None);
            await _zamanlayici.IsiCalistirmayaDene("a", TimeSpan.FromMinutes(3), is_, _log.Add, CancellationToken.None);
            await _zamanlayici.IsiCalistirmayaDene("b", TimeSpan.Zero, is_, _log.Add, CancellationToken.None);
            await _zamanlayici.IsiCalistirmayaDene("b", TimeSpan.Zero, is_, _log.Add, CancellationToken.None);
            Assert.Equal(3, sayac);
        }

        [Fact]
        public async Task CakisanIkiCagriIsiBirKezCalistirir()
        {
            int sayac = 0;
            var bekle = new TaskCompletionSource<bool>();
            Func<CancellationToken, Task> is_ = async ct => { Interlocked.Increment(ref sayac); await bekle.Task; };
            // The first call stays pending inside the job. The second call on the same name finds
            // it running, logs that and returns without running it.
            var birinci = _zamanlayici.IsiCalistirmayaDene("a", TimeSpan.Zero, is_, _log.Add, CancellationToken.None);
            await _zamanlayici.IsiCalistirmayaDene("a", TimeSpan.Zero, is_, _log.Add, CancellationToken.None);
            bekle.SetResult(true);
            await birinci;
            Assert.Equal(1, sayac);
            Assert.Contains(_log, l => l.Contains("Job zaten çalışıyor: a"));
        }

        [Fact]
        public async Task IptalYukariIletilirDigerHatalarLoglanir()
        {
            // A cancellation is logged and rethrown to the caller. Any other exception is logged
            // with its message and swallowed.
            await Assert.ThrowsAsync<OperationCanceledException>(() => _zamanlayici.IsiCalistirmayaDene(
                "iptal", TimeSpan.Zero, ct => throw new OperationCanceledException(), _log.Add, CancellationToken.None));
            await _zamanlayici.IsiCalistirmayaDene(
                "hata", TimeSpan.Zero, ct => throw new InvalidOperationException("patladı"), _log.Add, CancellationToken.None);
            Assert.Contains(_log, l => l.Contains("Job iptal edildi: iptal"));
            Assert.Contains(_log, l => l.Contains("Job hatası (hata): patladı"));
        }
    }

    public class TarihAraligiTests
    {
        [Fact]
        public void YakinTarihUcGunGeriCekilirVeSimdiyleSinirlanir()
        {
            var once = DateTime.Now;
            // A last date one day back is within three days of now. The start therefore moves back
            // to three days before now, and the end is capped at now instead of running seven days
            // ahead.
            var (baslangic, bitis) = ServiceHelper.GetHaftalikTarihAraligi(once.AddDays(-1), 7);
            Assert.InRange(baslangic, once.AddDays(-3).AddSeconds(-5), DateTime.Now.AddDays(-3));
            Assert.InRange(bitis, once, DateTime.Now);
        }

        [Fact]
        public void EskiTarihtenPencereUzunluguKadarIlerler()
        {
            // Twenty days back is old enough that the window starts at the last date and spans the
            // full seven days.
            var son = DateTime.Now.AddDays(-20);
            var (baslangic, bitis) = ServiceHelper.GetHaftalikTarihAraligi(son, 7);
            Assert.Equal(son, baslangic);
            Assert.Equal(son.AddDays(7), bitis);
        }

        [Fact]
        public void IlkCalismaUcGunOncesindenBaslar()
        {
            var once = DateTime.Now;
            // With no last date, the window starts three days before now and spans the given one
            // day.
            var (baslangic, bitis) = ServiceHelper.GetHaftalikTarihAraligi(null, 1);
            Assert.InRange(baslangic, once.AddDays(-3).AddSeconds(-5), DateTime.Now.AddDays(-3));
            Assert.InRange(bitis, baslangic.AddDays(1).AddSeconds(-1), baslangic.AddDays(1));
        }
    }
}
