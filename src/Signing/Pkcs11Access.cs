using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using MelbeLor.Helpers;

namespace MelbeLor.Signing
{
    /// <summary>
    /// Kart kilidinin anlik durumu.
    /// </summary>
    public sealed record CardLockStatus(
        bool Busy,
        string? HolderTag,
        DateTime? HeldSinceUtc,
        double HeldSeconds,
        int Generation,
        int ForceResetCount,
        double StaleAfterSeconds);

    /// <summary>
    /// Aktif bir kart kilidi hakki. Using icinde dispose edilmeli.
    /// </summary>
    public sealed class CardLease : IDisposable
    {
        /// <summary>
        /// 0 = live, 1 = disposed; Interlocked makes a second or concurrent Dispose a no-op, so the
        /// semaphore is released at most once.
        /// </summary>
        private int _disposed;

        internal SemaphoreSlim Semaphore { get; }
        internal int Generation { get; }
        internal string Tag { get; }
        internal DateTime AcquiredUtc { get; }

        internal CardLease(SemaphoreSlim semaphore, int generation, string tag, DateTime acquiredUtc)
        {
            Semaphore = semaphore;
            Generation = generation;
            Tag = tag;
            AcquiredUtc = acquiredUtc;
        }

        public void Dispose()
        {
            if (Interlocked.Exchange(ref _disposed, 1) != 0)
            {
                return;
            }
            Pkcs11Access.ReleaseLease(this);
        }
    }

    /// <summary>
    /// Mali muhur karti icin tek gecit noktasi. Her imza/pin/sertifika isleminden
    /// once bu kilit alinir; kart uzerinde ayni anda tek oturum calisir, digerleri
    /// sirayi bekler ya da kisa bir mesajla reddedilir.
    /// </summary>
    public static class Pkcs11Access
    {
        /// <summary>Bu sureyi asan tutmalar "terk edilmis" sayilir ve kilit zorla acilir.</summary>
        public static readonly TimeSpan StaleAfter = TimeSpan.FromMinutes(1);

        /// <summary>Kilidi almak icin varsayilan toplam bekleme suresi.</summary>
        public static readonly TimeSpan DefaultMaxWait = TimeSpan.FromSeconds(90);

        /// <summary>
        /// Waiting in 250 ms slices lets each loop notice a forced reset or a stale holder; a 90 s
        /// default wait is about 360 slices.
        /// </summary>
        private static readonly TimeSpan PollInterval = TimeSpan.FromMilliseconds(250);

        private static readonly object Sync = new();
        private static SemaphoreSlim _cardLock = new(1, 1);
        /// <summary>
        /// Generation ties a lease to the semaphore it came from; ForceResetCore bumps it so late
        /// releases from older leases can be ignored.
        /// </summary>
        private static int _generation;
        private static string? _holderTag;
        private static DateTime? _heldSinceUtc;
        private static int _forceResetCount;

        /// <summary>
        /// Kilidi almaya calisir. Tutan islem StaleAfter suresince birakmazsa
        /// kilit "terk edilmis" sayilip zorla acilir.
        /// </summary>
        public static bool TryAcquire(
            string tag,
            [NotNullWhen(true)] out CardLease? lease,
            [NotNullWhen(false)] out string? error,
            TimeSpan? maxWait = null)
        {
            lease = null;
            error = null;
            var started = DateTime.UtcNow;
            var deadline = started + (maxWait ?? DefaultMaxWait);

            while (true)
            {
                SemaphoreSlim gate;
                lock (Sync)
                {
                    // Read the current semaphore under Sync but wait on it outside, so a long wait
                    // never blocks ReleaseLease or ForceReset.
                    gate = _cardLock;
                }

                if (gate.Wait(PollInterval))
                {
                    lock (Sync)
                    {
                        // A slot taken on a replaced semaphore would not exclude the new holder,
                        // so it is given back and the loop starts over.
                        if (!ReferenceEquals(gate, _cardLock))
                        {
                            // Bu arada kilit zorla acildi/yenilendi. Eski nesle ait
                            // semaforu serbest birakip yeniden dene.
                            gate.Release();
                            continue;
                        }
                        lease = RegisterHolder(tag);
                        return true;
                    }
                }

                // Tutan StaleAfter'den uzun suredir kilidi birakmadi; kilidi zorla
                // acip talebi yeni kilitle devam ettir.
                lock (Sync)
                {
                    // Only the semaphore this caller waited on may be reset, so two waiters that
                    // time out together cannot both reset it.
                    if (ReferenceEquals(gate, _cardLock)
                        && _heldSinceUtc.HasValue
                        && DateTime.UtcNow - _heldSinceUtc.Value is var heldFor
                        && heldFor > StaleAfter)
                    {
                        ErpLogger.Logger.Warning(
                            "Pkcs11Access: kart kilidi {Holder} tarafından {Held:F0} sn'dir tutuluyor (eşik {Stale:F0} sn) — terk edilmiş sayılıp zorla açılıyor. Talep eden: {Tag}",
                            _holderTag ?? "?", heldFor.TotalSeconds, StaleAfter.TotalSeconds, tag);
                        ForceResetCore($"bayat kilit: {_holderTag ?? "?"} / {heldFor.TotalSeconds:F0} sn");

                        // Yeni gate bos geliyor — hemen al ve dondur.
                        _cardLock.Wait(0);
                        lease = RegisterHolder(tag);
                        return true;
                    }
                }

                // The deadline is checked only after a full slice and the stale check, so a call
                // may run up to one slice past maxWait.
                if (DateTime.UtcNow >= deadline)
                {
                    break;
                }
            }

            // Status is read after the loop, so the message reflects the holder at failure time,
            // which can differ from the one waited on.
            var status = GetStatus();
            error = status.Busy
                ? $"Mali mühür kartı şu anda kullanımda ({status.HolderTag}, {status.HeldSinceUtc?.ToLocalTime():HH:mm:ss}'den beri {status.HeldSeconds:F0} sn). Lütfen birkaç saniye sonra tekrar deneyin."
                : "Mali mühür kartı kilidi alınamadı. Lütfen tekrar deneyin.";
            ErpLogger.Logger.Warning(
                "Pkcs11Access: {Tag} kilidi {Wait:F0} sn beklemesine rağmen alamadı. {Error}",
                tag, (DateTime.UtcNow - started).TotalSeconds, error);
            return false;
        }

        /// <summary>
        /// Callers must hold Sync and have already taken a slot on _cardLock; the lease records the
        /// current generation.
        /// </summary>
        private static CardLease RegisterHolder(string tag)
        {
            _holderTag = tag;
            _heldSinceUtc = DateTime.UtcNow;
            return new CardLease(_cardLock, _generation, tag, _heldSinceUtc.Value);
        }

        internal static void ReleaseLease(CardLease lease)
        {
            lock (Sync)
            {
                // A lease from before a reset must not release the new semaphore or clear the new
                // holder's tag and start time.
                if (lease.Generation != _generation)
                {
                    // Kilit bu arada zorla acildi; gec gelen release yeni
                    // sahipligi bozmasin.
                    ErpLogger.Logger.Warning(
                        "Pkcs11Access: {Tag} işi {Held:F0} sn sonra bitti ama kilidi çoktan zorla açılmıştı — geç release yok sayıldı.",
                        lease.Tag, (DateTime.UtcNow - lease.AcquiredUtc).TotalSeconds);
                    return;
                }

                _holderTag = null;
                _heldSinceUtc = null;
                _cardLock.Release();
            }
        }

        /// <summary>
        /// Takili kalmis kilidi zorla acar. Yeni bir semafor devreye girer; eski
        /// islemin gec serbest birakmasi yeni kilide karismaz.
        /// </summary>
        public static CardLockStatus ForceReset(string reason)
        {
            lock (Sync)
            {
                // The snapshot is taken before the reset and returned, so callers see who held the
                // lock when it was forced open.
                var previous = GetStatusCore();
                ForceResetCore(reason);

                return previous;
            }
        }

        private static void ForceResetCore(string reason)
        {
            // Replacing the semaphore leaves anyone blocked on the old one to time out their slice
            // and pick up the new one on the next loop.
            _cardLock = new SemaphoreSlim(1, 1);
            _generation++;
            _forceResetCount++;
            _holderTag = null;
            _heldSinceUtc = null;

            ErpLogger.Logger.Warning(
                "Pkcs11Access: kart kilidi sıfırlandı (nesil {Generation}, toplam {Count}). Sebep: {Reason}",
                _generation, _forceResetCount, reason);
        }

        public static CardLockStatus GetStatus()
        {
            lock (Sync)
            {
                return GetStatusCore();
            }
        }

        private static CardLockStatus GetStatusCore()
        {
            // Busy is inferred from the start time, which is set only in RegisterHolder and
            // cleared on release or reset.
            var heldSeconds = _heldSinceUtc.HasValue
                ? (DateTime.UtcNow - _heldSinceUtc.Value).TotalSeconds
                : 0;
            return new CardLockStatus(
                Busy: _heldSinceUtc.HasValue,
                HolderTag: _holderTag,
                HeldSinceUtc: _heldSinceUtc,
                HeldSeconds: heldSeconds,
                Generation: _generation,
                ForceResetCount: _forceResetCount,
                StaleAfterSeconds: StaleAfter.TotalSeconds);
        }

        private static readonly string[] CommonWindowsPaths =
        {
            @"C:\Windows\System32\akisp11.dll",
            @"C:\Windows\SysWOW64\akisp11.dll"
        };

        /// <summary>
        /// Ayarlarda verilmis ve mevcut olan PKCS#11 kutuphanesini, yoksa
        /// Windows'taki bilinen yollardan ilk bulunani dondurur.
        /// </summary>
        public static string? ResolveLibraryPath()
        {
            var configured = AppSettings.Instance.Settings.MaliMuhur?.Pkcs11LibraryPath;
            // A configured path that does not exist is skipped silently, and the known paths are
            // tried in System32 then SysWOW64 order; null if none exist.
            if (!string.IsNullOrWhiteSpace(configured) && File.Exists(configured))
            {
                return configured;
            }

            return CommonWindowsPaths.FirstOrDefault(File.Exists);
        }
    }
}
