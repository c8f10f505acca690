namespace GallaTor.Common;

/// <summary>
/// address of a server the application talks to
/// </summary>
public record ServerInformation(string Address);
