using System;
using System.Threading;

namespace ElsaLix
{
	public partial class SplashForm
	{
		/// <summary>
		/// Fades the splash in, keeps it until StopDisplay, then fades it out and hides it; every
		/// change of the form runs on its own thread through Invoke.
		/// </summary>
		private void SplashThread(object oParam)
		{
			SplashForm oForm = (SplashForm)oParam;

			while (!m_bSplashThreadStop && oForm.Opacity < 1)
			{
				oForm.Invoke(IncreaseSplashOpacityDelegate);
				Thread.Sleep(10);
			}
			while (!m_bSplashThreadStop)
				Thread.Sleep(50);
			while (oForm.Opacity > 0)
			{
				oForm.Invoke(DecreaseSplashOpacityDelegate);
				Thread.Sleep(10);
			}
			oForm.Invoke(HideSplashScreenDelegate);
		}
	}
}
