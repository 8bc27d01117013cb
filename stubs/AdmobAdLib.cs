// Stand-in for the AdmobAdLib ad library, not the library: src/imagehandler.cs imports it and uses
// nothing in it, so it is an empty namespace.
namespace AdmobAdLib { }
