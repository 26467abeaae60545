/*
 * Abstract list-level base for all Kostenträger DTOs, plus three singleton sentinel values: Any,
 * NonEmpty and Empty. Each sentinel is a sealed nested subclass with an empty Nummer, a Name built
 * from its own ToString text, and an Equals that matches only instances of its own type. The base
 * Equals rejects every sentinel before it defers to base.Equals, so a regular Kostenträger never
 * equals a sentinel, whichever side the call starts from.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Extensions;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
namespace Telrovik.BusinessObjects.Business.Kostenträger
{
  [Serializable]
  [DataContract]
  [EntityDisplay("Kostenträger", "Kostenträger", Gender.Male, Abbreviation = "KTr", IconColorHex = "#840000")]
  [BaseType(typeof (KostenträgerDto))]
  [System.Runtime.Serialization.KnownType(typeof (GeschäftsfeldListDto))]
  [System.Runtime.Serialization.KnownType(typeof (KostenträgerListDto))]
  [System.Runtime.Serialization.KnownType(typeof (KostenträgerListBaseDto.AnyKostenträgerListBaseDto))]
  [System.Runtime.Serialization.KnownType(typeof (KostenträgerListBaseDto.NonEmptyKostenträgerListBaseDto))]
  [System.Runtime.Serialization.KnownType(typeof (KostenträgerListBaseDto.EmptyKostenträgerListBaseDto))]
  [System.Runtime.Serialization.KnownType(typeof (KostenträgerPreviewBaseDto))]
  public abstract class KostenträgerListBaseDto : BusinessBaseObjectListDto
  {
    /// <summary>
    /// For example, someKostenträger.Equals(KostenträgerListBaseDto.Empty) fails at the third check
    /// without reaching base.Equals, and Empty.Equals(someKostenträger) is false through Empty's
    /// own override.
    /// </summary>
    public override bool Equals(object? obj) => obj is not KostenträgerListBaseDto.AnyKostenträgerListBaseDto &&
                                                obj is not KostenträgerListBaseDto.NonEmptyKostenträgerListBaseDto &&
                                                obj is not KostenträgerListBaseDto.EmptyKostenträgerListBaseDto && base.Equals(obj);

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// This field must stay declared before Any, NonEmpty and Empty. Static initialisers run in
    /// textual order, and the sentinel constructors call ToString, which reads this field; declared
    /// below them, it would still be null at that point.
    /// </summary>
    private static readonly EntityDisplayAttribute displayAttribute = typeof (KostenträgerListBaseDto).GetAttribute<EntityDisplayAttribute>();
    public static KostenträgerListBaseDto Any { get; } = new AnyKostenträgerListBaseDto();
    public static KostenträgerListBaseDto NonEmpty { get; } = new NonEmptyKostenträgerListBaseDto();
    public static KostenträgerListBaseDto Empty { get; } = new EmptyKostenträgerListBaseDto();

    [Serializable]
    [DataContract]
    [NotMapped]
    public sealed class AnyKostenträgerListBaseDto : KostenträgerListBaseDto,
                                                     IAnyObject
    {
      public AnyKostenträgerListBaseDto()
      {
        // Name is copied from the overridden ToString, so at construction Name matches the display
        // text.
        Nummer = string.Empty;
        Name = ToString();
      }

      public override bool Equals(object? obj) => obj is AnyKostenträgerListBaseDto;

      /// <summary>
      /// All three sentinels return this same constant hash, so they share a hash bucket and only
      /// Equals tells them apart. The hash must stay constant to agree with the type-only Equals.
      /// </summary>
      public override int GetHashCode() => 841684165;

      /// <summary>
      /// For example, a PluralName of X yields "(Alle X)"; NonEmpty and Empty build their text from
      /// displayAttribute.Name instead.
      /// </summary>
      public override string ToString() => "(Alle " + KostenträgerListBaseDto.displayAttribute.PluralName + ")";
    }

    [Serializable]
    [DataContract]
    [NotMapped]
    public sealed class NonEmptyKostenträgerListBaseDto : KostenträgerListBaseDto,
                                                          INonEmptyObject
    {
      public NonEmptyKostenträgerListBaseDto()
      {
        Nummer = string.Empty;
        Name = ToString();
      }

      public override bool Equals(object? obj) => obj is NonEmptyKostenträgerListBaseDto;

      public override int GetHashCode() => 841684165;

      public override string ToString() => "(Mit " + KostenträgerListBaseDto.displayAttribute.Name + ")";
    }

    [Serializable]
    [DataContract]
    [NotMapped]
    public sealed class EmptyKostenträgerListBaseDto : KostenträgerListBaseDto,
                                                       IEmptyObject
    {
      public EmptyKostenträgerListBaseDto()
      {
        Nummer = string.Empty;
        Name = ToString();
      }

      public override bool Equals(object? obj) => obj is EmptyKostenträgerListBaseDto;

      public override int GetHashCode() => 841684165;

      public override string ToString() => "(Ohne " + KostenträgerListBaseDto.displayAttribute.Name + ")";
    }
  }
}
