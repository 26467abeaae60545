/*
 * Describes one capacity entry that links a Kostenstelle, Kostenträger and Projekt to a Person. It
 * also holds a comment, an optional quarter, a value, an optional date range and weekly hours.
 * Every setter goes through TrySetValue, and Value is displayed under the name Wert.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Controlling.Kapazitäten
{
  [EntityDisplay("Kapazität", "Kapazitäten", Gender.Female, IconColorHex = "#5A0033")]
  [Serializable]
  public class KapazitätDto : MinimalDto
  {
    private KostenstelleListDto kostenstelle;

    [Display]
    public KostenstelleListDto Kostenstelle
    {
      get => kostenstelle;
      set => TrySetValue(ref kostenstelle, value, nameof(Kostenstelle));
    }

    private KostenträgerWithAbteilungListDto kostenträger;

    [Display]
    public KostenträgerWithAbteilungListDto Kostenträger
    {
      get => kostenträger;
      set => TrySetValue(ref kostenträger, value, nameof(Kostenträger));
    }

    private ProjektWithAbteilungListDto projekt;

    [Display]
    public ProjektWithAbteilungListDto Projekt
    {
      get => projekt;
      set => TrySetValue(ref projekt, value, nameof(Projekt));
    }

    private string kommentar;

    [Display]
    public string Kommentar
    {
      get => kommentar;
      set => TrySetValue(ref kommentar, value, nameof(Kommentar));
    }

    private PersonListDto person;

    [Display]
    public PersonListDto Person
    {
      get => person;
      set => TrySetValue(ref person, value, nameof(Person));
    }

    private byte? quartal;

    /// <summary>
    /// Quartal is a nullable byte, so this class accepts null or any value from 0 to 255.
    /// </summary>
    [Display]
    public byte? Quartal
    {
      get => quartal;
      set => TrySetValue(ref quartal, value, nameof(Quartal));
    }

    private decimal value;
    [Display(Name = "Wert")]
    public decimal Value
    {
      get => value;
      // The field is also named value, so the setter writes this.value to reach it. A bare value
      // there would be the setter's incoming argument.
      set => TrySetValue(ref this.value, value, nameof(Value));
    }

    private bool isOwnAbteilung;
    /// <summary>
    /// IsOwnAbteilung, Beginn, Ende and HoursPerWeek carry no Display attribute, unlike the
    /// properties above.
    /// </summary>
    public bool IsOwnAbteilung
    {
      get => isOwnAbteilung;
      set => TrySetValue(ref isOwnAbteilung, value, nameof(IsOwnAbteilung));
    }
    
    private DateTime? beginn;

    /// <summary>
    /// Beginn and Ende are both nullable and set independently, so either one may be missing.
    /// </summary>
    public DateTime? Beginn
    {
      get => beginn;
      set => TrySetValue(ref beginn, value, nameof(Beginn));
    }

    private DateTime? ende;
    public DateTime? Ende
    {
      get => ende;
      set => TrySetValue(ref ende, value, nameof(Ende));
    }

    private decimal hoursPerWeek;

    public decimal HoursPerWeek
    {
      get => hoursPerWeek;
      set => TrySetValue(ref hoursPerWeek, value, nameof(HoursPerWeek));
    }
  }
}
