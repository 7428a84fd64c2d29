using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Timer = System.Timers.Timer;

namespace SeltaVex.Droid.Model.Background
{
    [Service]
    public class ForegroundService : Service
    {
        /// <summary>
        /// One id for StartForeground and Notify, so both refer to the same notification.
        /// </summary>
        private static readonly int ID = 100;
        /// <summary>
        /// Static, so every instance of the service shares one timer; the handler is kept per
        /// instance.
        /// </summary>
        public static readonly Timer timer = new Timer();
        System.Timers.ElapsedEventHandler wakeHandler;

        /// <summary>
        /// API level 26, Android 8.0, where notification channels and StartForegroundService begin.
        /// </summary>
        public static bool IsOreo => (int)Build.VERSION.SdkInt >= 26;

        private AlarmManager AlarmManager => (AlarmManager)GetSystemService(AlarmService);
        private NotificationManager NotificationManager => (NotificationManager)GetSystemService(NotificationService);

        public override IBinder OnBind(Intent intent)
        {
            // Started only, never bound.
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            base.OnStartCommand(intent, flags, startId);

            //build notification
            var channelID = "";
            // Below API 26 the channel id stays empty; the compat builder ignores it there.
            if (IsOreo)
            {
                channelID = CreateNotificationChannel();
            }

            var notification = CreateNotification(Strings.NotificationTitle, Strings.NotificationDescription, channelID);

            //start as foreground service/show notification
            StartForeground(ID, notification);

            //show notification
            NotificationManager.Notify(ID, notification);

            //start timer to wake if terminated
            CreateWakeTimer();

            // This tells Android not to restart the service if it is killed to reclaim resources.
            return StartCommandResult.NotSticky;
        }

        public override void OnDestroy()
        {
            // the wake timer stops with the service and lets it go; the next start command starts it again
            timer.Stop();
            // Detached so the next instance's start command does not also run this instance's
            // handler.
            timer.Elapsed -= wakeHandler;
            base.OnDestroy();
        }

        private string CreateNotificationChannel()
        {
            string channelID = "garlato.foregroundservice";
            string channelName = "Garlato ForegroundService";
            NotificationChannel channel = new NotificationChannel(
                channelID, channelName, NotificationImportance.High)
            {
                LightColor = Color.Blue,
                LockscreenVisibility = NotificationVisibility.Public,
                Description = "KeepAlive service for background location"
            };
            NotificationManager?.CreateNotificationChannel(channel);

            return channelID;
        }

        private Notification CreateNotification(string title, string description, string channelId)
        {
            Intent intent = new Intent(ApplicationContext, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            // ClearTop with SingleTop brings a running MainActivity forward instead of stacking a
            // new one; UpdateCurrent refreshes an existing pending intent with request code 1000.
            PendingIntent pendingIntent = PendingIntent.GetActivity(this, 1000, intent, PendingIntentFlags.UpdateCurrent);

            var builder = new NotificationCompat.Builder(this, channelId);

            builder.SetContentTitle(title);
            builder.SetContentText(description);
            builder.SetContentIntent(pendingIntent);
            builder.SetSmallIcon(Resource.Mipmap.icon);

            var notification = builder.Build();

            // Replaces any flags the builder had set.
            notification.Flags = NotificationFlags.OngoingEvent | NotificationFlags.AutoCancel;

            return notification;
        }

        private void CreateWakeTimer()
        {
            // 9 × 60 × 1000 = 540,000 ms.
            timer.Interval = 9 * 60 * 1000; // 9 minutes

            var service = this;

            // A repeated start command removes the previous handler first, so the timer keeps
            // exactly one.
            timer.Elapsed -= wakeHandler;
            wakeHandler = (sender, args) =>
            {
                if (AlarmManager == null) return;

                var alarmIntent = new Intent(service, typeof(AlarmReceiver));
                // The same intent, request code and flags give the same pending intent each tick,
                // so each new alarm replaces the one not yet fired.
                var _pendingIntent = PendingIntent.GetBroadcast(service, 0, alarmIntent, (PendingIntentFlags)0);

                var timeRTC = DateTimeOffset.Now.ToUnixTimeMilliseconds() + (30 * 60 * 1000); // 30 minutes later
                // SetAndAllowWhileIdle (API 23) fires even in Doze, five seconds on; timeRTC, 30
                // minutes on, is used only below 23, with a non-waking alarm.
                if ((int)Build.VERSION.SdkInt >= 23)
                {
                    var timeOffAlarm = DateTimeOffset.Now.ToUnixTimeMilliseconds() + (5 * 1000); // 5 seconds later
                    AlarmManager.SetAndAllowWhileIdle(AlarmType.RtcWakeup, timeOffAlarm, _pendingIntent);
                }
                else
                {
                    AlarmManager.SetExact(AlarmType.Rtc, timeRTC, _pendingIntent);
                }

                Console.WriteLine("Running wake timer");
            };
            timer.Elapsed += wakeHandler;
            timer.Start();
        }

        public static void Start(Context context)
        {
            if (IsOreo)
            {
                context.StartForegroundService(new Intent(context, typeof(ForegroundService)));
            }
            else
            {
                context.StartService(new Intent(context, typeof(ForegroundService)));
            }
        }

        public static void Stop(Context context)
        {
            context.StopService(new Intent(context, typeof(ForegroundService)));
        }
    }
}
