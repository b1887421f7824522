/*
 * Two calls per manufacturer driver: a yes/no Probe, and a full Read.
 */
namespace Dalvitix.KktMonitor.Core;

public interface IKktAdapter
{
    bool Probe(KktSettings settings);
    KktReadResult Read(KktSettings settings);
}
