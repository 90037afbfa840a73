// Part of the phone's stand-in: the platform services that Xamarin.Forms asks its host for,
// with one main thread whose queued work the phone runs between commands.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    class PlatformServices : IPlatformServices, ISystemResourcesProvider
    {
        static readonly double[] NamedSizes = { 14, 10, 12, 17, 22, 17, 14, 28, 20, 12 };

        readonly ConcurrentQueue<Action> _mainThreadQueue = new ConcurrentQueue<Action>();
        readonly int _mainThreadId = Environment.CurrentManagedThreadId;

        public bool IsInvokeRequired => Environment.CurrentManagedThreadId != _mainThreadId;

        public string RuntimePlatform => nameof(Phone);

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        /// <summary>
        /// Only queues the action; it runs when RunQueued is called, unlike a platform's main loop,
        /// which runs it by itself.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action)
        {
            _mainThreadQueue.Enqueue(action);
        }

        /// <summary>
        /// Runs the queued work on the calling (main) thread until none has come for a while.
        /// </summary>
        public void RunQueued()
        {
            var quietSince = DateTime.UtcNow;
            while (DateTime.UtcNow - quietSince < TimeSpan.FromMilliseconds(500))
            {
                if (_mainThreadQueue.TryDequeue(out var action))
                {
                    action();
                    quietSince = DateTime.UtcNow;
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Device.StartTimer throws here, where a platform calls the callback each interval for as
        /// long as it returns true.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => NamedSizes[(int)size];

        public Color GetNamedColor(string name) => Color.Default;

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        public Ticker CreateTicker() => throw new NotSupportedException();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();
    }
}
