// Stand-in for Firebase and Firebase Messaging: not Firebase. The scripts import both namespaces
// and call nothing in them, so each holds one empty class only to exist.
namespace Firebase
{
    internal static class FirebaseApp { }
}

namespace Firebase.Messaging
{
    internal static class FirebaseMessaging { }
}
