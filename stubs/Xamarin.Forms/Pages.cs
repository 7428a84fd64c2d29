// Stand-in for Xamarin.Forms (not served here): application, pages, navigation and alerts.
// Pages appear and disappear as they are shown and hidden; alerts wait for the user's answer from the host.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
	public class Application : Element
	{
		Page mainPage;

		public static Application Current { get; set; }

		// True once the platform shows the application; from then on a new MainPage appears at once.
		public bool IsShown { get; private set; }

		public Application ()
		{
			Current = this;
		}

		public Page MainPage
		{
			get { return mainPage; }
			// A null MainPage is accepted here, whereas Xamarin.Forms throws
			// ArgumentNullException.
			set
			{
				if (mainPage == value)
					return;
				var old = mainPage;
				mainPage = value;
				Adopt (value);
				if (IsShown)
				{
					old?.SendDisappearing ();
					value?.SendAppearing ();
				}
			}
		}

		public override IEnumerable<Element> LogicalChildren => Only (mainPage);

		protected virtual void OnStart () { }
		protected virtual void OnSleep () { }
		protected virtual void OnResume () { }

		public void SendStart ()
		{
			IsShown = true;
			OnStart ();
			mainPage?.SendAppearing ();
		}

		public void SendSleep ()
		{
			OnSleep ();
			mainPage?.SendDisappearing ();
			IsShown = false;
		}

		public void SendResume ()
		{
			IsShown = true;
			OnResume ();
			mainPage?.SendAppearing ();
		}
	}

	// An alert shown by DisplayAlert, answered when the user taps one of its buttons.
	public class Alert
	{
		readonly TaskCompletionSource<bool> answer = new TaskCompletionSource<bool> ();

		public string Title { get; set; }
		public string Message { get; set; }
		public string Accept { get; set; }
		public string Cancel { get; set; }
		public Task<bool> Answer => answer.Task;

		public static readonly List<Alert> Open = new List<Alert> ();

		public void Close (bool accepted)
		{
			Open.Remove (this);
			answer.TrySetResult (accepted);
		}
	}

	public interface INavigation
	{
		IReadOnlyList<Page> NavigationStack { get; }
		Task PushAsync (Page page);
		Task<Page> PopAsync ();
	}

	public class Page : VisualElement
	{
		public string Title { get; set; }
		public FileImageSource Icon { get; set; }
		public ObservableCollection<ToolbarItem> ToolbarItems { get; } = new ObservableCollection<ToolbarItem> ();
		public bool IsAppeared { get; private set; }

		public event EventHandler Appearing;
		public event EventHandler Disappearing;

		INavigation navigation;

		public INavigation Navigation
		{
			get
			{
				for (Element e = this; e != null; e = e.Parent)
					if (e is NavigationPage nav)
						return nav;
				return navigation ?? (navigation = new NavigationPage.Lone (this));
			}
		}

		public Task DisplayAlert (string title, string message, string cancel)
		{
			return DisplayAlert (title, message, null, cancel);
		}

		public Task<bool> DisplayAlert (string title, string message, string accept, string cancel)
		{
			var alert = new Alert { Title = title, Message = message, Accept = accept, Cancel = cancel };
			Alert.Open.Add (alert);
			return alert.Answer;
		}

		protected virtual void OnAppearing () { }
		protected virtual void OnDisappearing () { }
		protected virtual bool OnBackButtonPressed () => false;

		public virtual void SendAppearing ()
		{
			if (IsAppeared)
				return;
			IsAppeared = true;
			OnAppearing ();
			Appearing?.Invoke (this, EventArgs.Empty);
		}

		public virtual void SendDisappearing ()
		{
			if (!IsAppeared)
				return;
			IsAppeared = false;
			OnDisappearing ();
			Disappearing?.Invoke (this, EventArgs.Empty);
		}

		public bool SendBackButtonPressed ()
		{
			return OnBackButtonPressed ();
		}

		internal override void ArrangeChildren ()
		{
			LayoutChildren (0, 0, Width, Height);
		}

		protected virtual void LayoutChildren (double x, double y, double width, double height)
		{
		}
	}

	public class ContentPage : Page
	{
		View content;

		public View Content
		{
			get { return content; }
			set { content = Adopt (value); }
		}

		public override IEnumerable<Element> LogicalChildren => Only (content);

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			content?.Layout (new Rectangle (x, y, width, height));
		}
	}

	public class NavigationPage : Page, INavigation
	{
		readonly List<Page> stack = new List<Page> ();

		public Color BarBackgroundColor { get; set; } = Color.Default;
		public Color BarTextColor { get; set; } = Color.Default;

		public NavigationPage (Page root)
		{
			root.Parent = this;
			stack.Add (root);
		}

		public Page CurrentPage => stack [stack.Count - 1];
		public IReadOnlyList<Page> NavigationStack => stack;
		public override IEnumerable<Element> LogicalChildren => stack;

		public Task PushAsync (Page page)
		{
			var previous = CurrentPage;
			page.Parent = this;
			stack.Add (page);
			if (IsAppeared)
			{
				previous.SendDisappearing ();
				page.SendAppearing ();
			}
			// The push completes at once, with no animation and no Pushed event, both of which
			// Xamarin.Forms has.
			return Task.CompletedTask;
		}

		public Task<Page> PopAsync ()
		{
			if (stack.Count < 2)
				return Task.FromResult<Page> (null);
			var page = CurrentPage;
			stack.RemoveAt (stack.Count - 1);
			if (IsAppeared)
			{
				page.SendDisappearing ();
				CurrentPage.SendAppearing ();
			}
			return Task.FromResult (page);
		}

		protected override bool OnBackButtonPressed ()
		{
			if (CurrentPage.SendBackButtonPressed ())
				return true;
			if (stack.Count > 1)
			{
				PopAsync ();
				return true;
			}
			return false;
		}

		public override void SendAppearing ()
		{
			base.SendAppearing ();
			CurrentPage.SendAppearing ();
		}

		public override void SendDisappearing ()
		{
			CurrentPage.SendDisappearing ();
			base.SendDisappearing ();
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			CurrentPage.Layout (new Rectangle (x, y, width, height));
		}

		// The navigation of a page outside any NavigationPage: it has only that page.
		internal class Lone : INavigation
		{
			readonly Page page;
			public Lone (Page page) { this.page = page; }
			public IReadOnlyList<Page> NavigationStack => new [] { page };
			public Task PushAsync (Page pushed) => throw new InvalidOperationException ("PushAsync is not supported on a page outside a NavigationPage");
			public Task<Page> PopAsync () => Task.FromResult<Page> (null);
		}
	}

	public class MasterDetailPage : Page
	{
		Page master, detail;
		bool isPresented;

		public event EventHandler IsPresentedChanged;

		public Page Master
		{
			get { return master; }
			// Any page is accepted as Master here, whereas Xamarin.Forms throws
			// InvalidOperationException for a master page without a Title.
			set { Swap (ref master, value); }
		}

		public Page Detail
		{
			get { return detail; }
			set { Swap (ref detail, value); }
		}

		public bool IsPresented
		{
			get { return isPresented; }
			set
			{
				if (isPresented == value)
					return;
				isPresented = value;
				IsPresentedChanged?.Invoke (this, EventArgs.Empty);
			}
		}

		public override IEnumerable<Element> LogicalChildren => new [] { master, detail }.Where (p => p != null);

		void Swap (ref Page field, Page value)
		{
			if (field == value)
				return;
			var old = field;
			field = Adopt (value);
			if (IsAppeared)
			{
				old?.SendDisappearing ();
				value?.SendAppearing ();
			}
		}

		protected override bool OnBackButtonPressed ()
		{
			return detail?.SendBackButtonPressed () ?? false;
		}

		public override void SendAppearing ()
		{
			base.SendAppearing ();
			master?.SendAppearing ();
			detail?.SendAppearing ();
		}

		public override void SendDisappearing ()
		{
			master?.SendDisappearing ();
			detail?.SendDisappearing ();
			base.SendDisappearing ();
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			// The drawer is laid out at a fixed four fifths of the width, whereas in Xamarin.Forms
			// its size is left to the platform's renderer.
			master?.Layout (new Rectangle (x, y, width * 0.8, height));
			detail?.Layout (new Rectangle (x, y, width, height));
		}
	}
}
