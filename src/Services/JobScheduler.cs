/*
 * Runs a keyed job only when its interval has passed since the last start and no run of the same
 * key is in progress, keeping one JobState per key in a shared dictionary. Calls made too early
 * return silently, and overlapping calls log and return. Job errors other than cancellation are
 * logged and swallowed, while cancellation is rethrown.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace IxvoFen.Services
{
public class JobScheduler
{
    private readonly ConcurrentDictionary<string, JobState> _jobStates = new ConcurrentDictionary<string, JobState>();

    public async Task IsiCalistirmayaDene(
        string jobKey,
        TimeSpan interval,
        Func<CancellationToken, Task> jobFunc,
        Action<string> log,
        CancellationToken token)
    {
        if (String.IsNullOrWhiteSpace(jobKey) || jobFunc is null)
        {
            return;
        }

        var state = _jobStates.GetOrAdd(jobKey, _ => new JobState());
        var now = DateTime.UtcNow;

        if (state.LastStartedUtc.HasValue)
        {
            var elapsed = now - state.LastStartedUtc.Value;
            if (elapsed < interval)
            {
                return;
            }
        }

        // A zero timeout makes this a single try on the per-key semaphore, so an overlapping call
        // gives up at once instead of queuing behind the running job.
        var gotLock = await state.Gate.WaitAsync(0, token).ConfigureAwait(false);
        if (!gotLock)
        {
            log?.Invoke($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] - Job zaten çalışıyor: {jobKey}");
            return;
        }

        try
        {
            // The start time is set before the job runs, so a failed or cancelled run still
            // counts; with a 10-minute interval and a start at 12:00, calls before 12:10 return
            // without running.
            state.LastStartedUtc = now;
            log?.Invoke($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] - Job başlatıldı: {jobKey}");
            await jobFunc(token).ConfigureAwait(false);
            log?.Invoke($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] - Job tamamlandı: {jobKey}");
        }
        catch (OperationCanceledException)
        {
            log?.Invoke($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] - Job iptal edildi: {jobKey}");
            throw;
        }
        catch (Exception ex)
        {
            log?.Invoke($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] - Job hatası ({jobKey}): {ex.Message}");
        }
        finally
        {
            state.Gate.Release();
        }
    }

    private class JobState
    {
        public DateTime? LastStartedUtc { get; set; }
        public SemaphoreSlim Gate { get; } = new SemaphoreSlim(1, 1);
    }
}
}
