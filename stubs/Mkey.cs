// Stand-in for the Mkey namespace that DDrag names in a using directive; nothing of it is called.
namespace Mkey { }
