/*
 * Declares load, paint and unload hooks for three splash screens, plus a paint hook for the state
 * after them. Each splash paint hook takes an int splashShown and returns a bool.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface ISplashSupport{
	void  loadSplash_FENRARO();
	bool paintSplash_FENRARO(int splashShown);
	void  unloadSplash_FENRARO();
	void  loadSplash_Ixvivio();
	bool paintSplash_Ixvivio(int splashShown);
	void  unloadSplash_Ixvivio();
	void  loadSplash_Game();
	bool paintSplash_Game(int splashShown);
	void  unloadSplash_Game();
	void  paintState_SplashScreensShown();
}
