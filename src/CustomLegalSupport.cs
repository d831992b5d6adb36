/// <summary>
/// Keeps the legal screen on show in a shared static index and a lazily loaded image, and declares
/// the splash hooks that subclasses must supply. The select methods step the index by one, drop the
/// cached image and request a full repaint. On the next paint the image for the new index is loaded
/// from "/legal&lt;index&gt;.png" and handed to the root for drawing.
/// </summary>
internal abstract class CustomLegalSupport : InitializationSupport, ISplashSupport
{
    private const int _LEGAL_SCREEN_COUNT = 0;

    /// <summary>
    /// Index of the legal screen on show; it starts at the static default 0 and moves by one on
    /// each select call.
    /// </summary>
    private static int                  _legalToShow;
    /// <summary>
    /// Image cached for _legalToShow; null means the next paint must load it.
    /// </summary>
    private static javax.microedition.lcdui.Image    _legalImage;


    public abstract void loadSplash_Game       ();
    public abstract void loadSplash_FENRARO        ();
    public abstract void loadSplash_Ixvivio ();
    public abstract bool paintSplash_Game      ( int time );
    public abstract bool paintSplash_FENRARO       ( int time );
    public abstract bool paintSplash_Ixvivio( int time );
    public abstract override void paintState_SplashScreensShown();
    public abstract void unloadSplash_Game     ();
    public abstract void unloadSplash_FENRARO      ();
    public abstract void unloadSplash_Ixvivio();


    public
    bool hook_isMoreLegalsToShow()
    {
        return  _legalToShow < - 1;
    } // hook_isMoreLegalsToShow


    public
    bool hook_isFirstLegalToShow()
    {
        return  _legalToShow == 0;
    } // hook_isFirstLegalToShow


    public
    void hook_selectPreviousLegal()
    {
        // Dropping the cached image makes the next paint load the image for the new index, and the
        // full repaint request lets that paint draw it.
        _legalImage    = null;
        _legalToShow  -= 1;
        StateMachineSupport.requestFullRepaint();
    } // hook_selectPreviousLegal


    public
    void hook_selectNextLegal()
    {
        // Same steps as hook_selectPreviousLegal, but in the other direction.
        _legalImage    = null;
        _legalToShow  += 1;
        StateMachineSupport.requestFullRepaint();
    } // hook_selectNextLegal


#pragma warning disable 0108

    public
    void paintState_LegalScreen()
    {
        if ( _legalImage == null )
        {
            // The path is built from the index, e.g. index 0 gives "/legal0.png".
            _legalImage = GraphicsSupport.loadImage( "/legal" + _legalToShow + ".png" );
        }

        // Draws only on a full repaint, which each select call requests, so an unchanged legal
        // screen is not redrawn on every paint.
        if ( StateMachineSupport.isFullRepaint() )
        {
            NimbusRoot.Instance.paintLegalScreen( _legalImage );
        }
    } // paintState_LegalScreen

#pragma warning restore 0108
} // CustomLegalSupport
