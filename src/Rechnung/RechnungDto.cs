/*
 * Invoice data object that adds payment terms, booking date, department and history to a preview
 * type, with every setter routed through UpdateIfChanged. Validate checks discount tiers against
 * the payment method and payment deadline, checks that splits have a currency and add up to the
 * total, then validates each non-deleted split and merges its messages under a numbered prefix.
 * The nested attribute ties IBAN, BIC and Zahlungsfrist to the payment method, and that check
 * applies only once Prüfung carries a non-zero Id.
 */
namespace Telrovik.BusinessObjects.Rechnung
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using Telrovik.BusinessObjects.Attributes;
    using Telrovik.BusinessObjects.Business.Kostenstelle;
    using Telrovik.BusinessObjects.Common;

    [Serializable]
    [KnownType(typeof(string[]))]
    public class RechnungDto : RechnungPreviewDto, IValidatableObject, IHasHistoryItems
    {
        private string iBAN;
        private string bic;
        private PaymentMethod zahlungsart;
        private IEnumerable<SkontogrenzeDto> skontogrenzen;
        private DateTime? buchungsdatum;
        private byte? zahlungsfrist;
        private KostenstelleListDto abteilung;
        private IEnumerable<HistoryItem> historyItems;
        private DateTime? workflowStart;

        [Display(GroupName = "Zahlungsbedingungen", Order = 1)]
        [Term(Gender.Female)]
        [InternalPaymentOnly(isOptional: false)]
        public string IBAN
        {
            get => iBAN;
            // The lambda reports a change when old and new values differ by ordinal comparison, so
            // a change in letter case alone, such as "de" to "DE", counts as a change.
            set => UpdateIfChanged(ref iBAN, value, oldValue => !string.Equals(oldValue, value, StringComparison.Ordinal));
        }

        [Display(GroupName = "Zahlungsbedingungen", Order = 2)]
        [Term(Gender.Female)]
        [InternalPaymentOnly(isOptional: true)]
        public string BIC
        {
            get => bic;
            set => UpdateIfChanged(ref bic, value, oldValue => !string.Equals(oldValue, value, StringComparison.Ordinal));
        }

        [Display(GroupName = "Zahlungsbedingungen", Order = 4)]
        [Term(Gender.Female)]
        public PaymentMethod Zahlungsart
        {
            get => zahlungsart;
            set => UpdateIfChanged(ref zahlungsart, value);
        }

        /// <summary>
        /// One or more discount periods with corresponding discount rates (can be <see langword="null"/>, but should not be empty).
        /// </summary>
        [Display(GroupName = "Zahlungsbedingungen", Order = 5)]
        public IEnumerable<SkontogrenzeDto> Skontogrenzen
        {
            get => skontogrenzen;
            set => UpdateIfChanged(ref skontogrenzen, value);
        }

        [Display(GroupName = "Stammdaten", Order = 3)]
        [Term(Gender.Neuter)]
        [DataType(DataType.Date)]
        public DateTime? Buchungsdatum
        {
            get => buchungsdatum;
            set => UpdateIfChanged(ref buchungsdatum, value);
        }

        [Term(Gender.Female)]
        [Range(minimum: 0, maximum: 255)]
        [InternalPaymentOnly(isOptional: false)]
        public byte? Zahlungsfrist
        {
            get => zahlungsfrist;
            set => UpdateIfChanged(ref zahlungsfrist, value);
        }

        [Term(Gender.Female)]
        public KostenstelleListDto Abteilung
        {
            get => abteilung;
            set => UpdateIfChanged(ref abteilung, value);
        }

        #region IHasHistoryItems

        public IEnumerable<HistoryItem> HistoryItems
        {
            get => historyItems;
            set => UpdateIfChanged(ref historyItems, value);
        }

        public DateTime? WorkflowStart
        {
            get => workflowStart;
            set => UpdateIfChanged(ref workflowStart, value);
        }

        #endregion IHasHistoryItems

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Sonstige is the method whose messages name an external payment provider; any tier is
            // rejected there, while a null or empty list passes because Any() is false.
            if (Zahlungsart == PaymentMethod.Sonstige)
            {
                if (Skontogrenzen?.Any() == true)
                {
                    yield return new ValidationResult(
                        "Es dürfen keine Skontogrenzen angegeben werden, wenn ein externer Zahlungsdienstleister verwendet wird.",
                        new[] { nameof(Skontogrenzen) }
                    );
                }
            }
            else if (Skontogrenzen != null)
            {
                // Percentages are fractions, with decimal.One standing for 100, so 0.02 means 2 %
                // and valid values lie in the range (0, 1].
                if (Skontogrenzen.Any(s => s.SkontoProzent <= decimal.Zero))
                {
                    yield return new ValidationResult(
                        $"Der Prozentsatz einer Skontogrenze muss größer 0 sein.",
                        new[] { nameof(Skontogrenzen) }
                    );
                }
                if (Skontogrenzen.Any(s => s.SkontoProzent > decimal.One))
                {
                    yield return new ValidationResult(
                        $"Der Prozentsatz einer Skontogrenze darf nicht größer als 100 sein.",
                        new[] { nameof(Skontogrenzen) }
                    );
                }

                // Sorting by days ascending must give the same element sequence as sorting by
                // percentage descending: tiers at 10 days with 0.03 and 30 days with 0.02 pass,
                // while 10 days with 0.02 and 30 days with 0.03 fail.
                if (!Skontogrenzen.OrderBy(s => s.Tage).SequenceEqual(Skontogrenzen.OrderByDescending(s => s.SkontoProzent)))
                {
                    yield return new ValidationResult(
                        "Die Staffelung der Skontogrenzen ist nicht absteigend.",
                        new[] { nameof(Skontogrenzen) }
                    );
                }

                // The lifted comparison is false when Tage is null, so only tiers with days are
                // checked; with a deadline of 14, a tier at 30 days fails.
                if (Zahlungsfrist != null
                    && Skontogrenzen.Any(s => s.Tage > Zahlungsfrist))
                {
                    yield return new ValidationResult(
                        $"Die Tageszahl keiner Skontogrenze darf die Zahlungsfrist von {Zahlungsfrist} Tagen überschreiten.",
                        new[] { nameof(Skontogrenzen) }
                    );
                }

                // Tiers without a day count are left out of the duplicate check, so several of
                // them do not trigger this message.
                if (Skontogrenzen.GroupBy(s => s.Tage).Any(g => g.Key != null && g.Count() > 1))
                {
                    yield return new ValidationResult(
                        $"Es dürfen nicht mehrere Skontogrenzen mit der gleichen Tageszahl festgelegt werden.",
                        new[] { nameof(Skontogrenzen) }
                    );
                }
            }

            // Only non-deleted splits count here. The sum check waits until Prüfung has a non-zero
            // Id and Betrag is set: with a Betrag of 100 and splits of 60 and 30, the sum of 90
            // fails, and a deleted split of 10 is ignored.
            if (Aufteilungen?.Where(a => !a.IsDeleted).Any() == true)
            {
                if (string.IsNullOrEmpty(Währung))
                {
                    yield return new ValidationResult(
                        "Wenn die Rechnung Aufteilungen hat, müssen Sie eine Währung angeben.",
                        new[] { nameof(Währung) }
                    );
                }

                if (Prüfung != null && Prüfung.Id != 0)
                {
                    if (Betrag != null && Aufteilungen.Where(a => !a.IsDeleted).Sum(a => a.Betrag) != Betrag)
                    {
                        yield return new ValidationResult(
                            "Die Summe der Aufteilungen muss dem Gesamtbetrag entsprechen.",
                            new[] { nameof(Aufteilungen) }
                        );
                    }
                }
            }

            // The counter advances only for non-deleted splits, so prefixes number the visible
            // splits from 1.
            int aufteilungIndex = 0;
            foreach (var aufteilung in Aufteilungen?.Where(a => !a.IsDeleted) ?? Enumerable.Empty<AufteilungDto>())
            {
                string prefix = $"Aufteilung {aufteilungIndex + 1}: ";

                // The invoice itself is passed under key 1 in the items dictionary, so the split's
                // own validators can read invoice-level values.
                var validationResults = DtoExtensions.GetValidationResults(
                    aufteilung,
                    new Dictionary<object, object> { { 1, this } }
                );
                // The plural message, when a result carries one, is the group key; otherwise the
                // plain message is. Results that share a key collapse into one message.
                foreach (var validationResultByMessage in validationResults.GroupBy(r => (r as ValidationResultWithPluralMessage)?.PluralMessage ?? r.ErrorMessage))
                {
                    if (validationResultByMessage.Count() == 1)
                    {
                        yield return new ValidationResult(
                            prefix + validationResultByMessage.Single().ErrorMessage,
                            new[] { nameof(Aufteilungen) }
                        );
                    }
                    else
                    {
                        // Member names are joined as "A, B und C" and fill the key used as a
                        // format string; for members Kostenart and Kostenstelle the list reads
                        // "Kostenart und Kostenstelle".
                        var multipleMemberNames = validationResultByMessage.SelectMany(r => r.MemberNames).ToArray();
                        string membernamesJoined = string.Join(", ", multipleMemberNames.Take(multipleMemberNames.Length - 1)) + $" und {multipleMemberNames.Last()}";
                        yield return new ValidationResult(
                            String.Format(prefix + validationResultByMessage.Key, membernamesJoined),
                            new[] { nameof(Aufteilungen) }
                        );
                    }
                }

                aufteilungIndex++;
            }
        }

        /// <summary>
        /// Attribute that makes a payment field depend on Zahlungsart: for Überweisung it defers to
        /// the workflow base check unless the field is optional, and for Sonstige it rejects any
        /// filled value.
        /// </summary>
        public sealed class InternalPaymentOnlyAttribute : RequiredForWorkflowAttribute
        {
            private readonly bool isOptional;

            public InternalPaymentOnlyAttribute(bool isOptional = default)
            {
                this.isOptional = isOptional;
            }

            /// <summary>
            /// IsValid reads ObjectInstance from the context, so it needs a context to run.
            /// </summary>
            public override bool RequiresValidationContext => true;

            protected override ValidationResult IsValid(object value, ValidationContext validationContext)
            {
                // The attribute can only be used on RechnungDto members; any other instance throws
                // instead of yielding a result.
                if (!(validationContext.ObjectInstance is RechnungDto rechnung))
                {
                    throw new ArgumentException("Es wurde keine Instanz von RechnungDto im Validierungskontext übergeben.", nameof(validationContext));
                }

                // Until Prüfung has a non-zero Id, the field passes whatever it holds.
                if (rechnung.Prüfung == null || rechnung.Prüfung.Id == 0)
                {
                    return ValidationResult.Success;
                }

                // For Überweisung with isOptional true, such as BIC, control falls through to
                // success, so the field may be left blank.
                if (rechnung.Zahlungsart == PaymentMethod.Überweisung && !isOptional)
                {
                    return base.IsValid(value, validationContext);
                }

                if (rechnung.Zahlungsart == PaymentMethod.Sonstige)
                {
                    // An empty string counts as not filled; any non-string value counts as filled
                    // when it is non-null.
                    if (((value as string) != null) ? (!string.IsNullOrEmpty(value as string)) : (value != null))
                    {
                        return new ValidationResult(
                            $"Das Feld \"{validationContext.DisplayName ?? validationContext.MemberName}\" darf nicht ausgefüllt werden, wenn ein externer Zahlungsdienstleister verwendet wird.",
                            new[] { validationContext.MemberName }
                        );
                    }
                }

                return ValidationResult.Success;
            }

            /// <summary>
            /// Unlike IsValid, there is no Prüfung gate here, and a filled value fails for every
            /// method other than Überweisung, not only for Sonstige.
            /// </summary>
            public override bool IsValidWhenInWorkflow(object value, RechnungDto rechnung)
            {
                if (rechnung.Zahlungsart == PaymentMethod.Überweisung && !isOptional)
                {
                    return base.IsValidWhenInWorkflow(value, rechnung);
                }

                if (rechnung.Zahlungsart != PaymentMethod.Überweisung)
                {
                    if (((value as string) != null) ? (!string.IsNullOrEmpty(value as string)) : (value != null)) { return false; }
                }

                return true;
            }
        }
    }
}
