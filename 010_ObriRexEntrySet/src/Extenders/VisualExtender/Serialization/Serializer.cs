namespace ObriRex.EntrySet.Extenders.VisualExtender.Serialization
{
}
