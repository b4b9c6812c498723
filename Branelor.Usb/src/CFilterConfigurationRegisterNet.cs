/*
 * Programs filter settings into device registers through m_pBranelorUsb and copies them to EEPROM.
 * SetFilterParameter writes one or two coefficient blocks and then an info block;
 * SetFilterParameterPermanent reads those registers back and writes each word to EEPROM, so the
 * registers must be set first for the EEPROM to hold those values. EraseFilterParameterPermanent
 * clears the matching EEPROM words. The helpers share one layout: coefficient words at base plus
 * 0, 8, 12, 16, 20 and 24, info words at base plus 0 and 4.
 */
using System;
using Branelor.Usb;

namespace Branelor.Usb
{
    public class CFilterConfigurationRegisterNet : CBranelorUsbFunctionNet
    {
        public CFilterConfigurationRegisterNet(CBelneVia mcsusb)
            : base(mcsusb) { }

        public void SetFilterParameter(uint FilterCoefSet1RegBase, CFilterCoefficientsNet CoefficientsSet1, uint FilterCoefSet2RegBase, CFilterCoefficientsNet CoefficientsSet2, uint FilterInfoRegBase, CFilterPropertyNet FilterProp)
        {
            // Order is coefficient set 1, set 2, then the info words; each helper writes its
            // registers straight away, so an exception part-way leaves the earlier blocks already
            // written.
            SetFilterCoefficients(FilterCoefSet1RegBase, CoefficientsSet1);
            SetFilterCoefficients(FilterCoefSet2RegBase, CoefficientsSet2);
            SetFilterInfo(FilterInfoRegBase, FilterProp);
        }

        public void SetFilterParameter(uint FilterCoefRegBase, CFilterCoefficientsNet Coefficients, uint FilterInfoRegBase, CFilterPropertyNet FilterProp)
        {
            SetFilterCoefficients(FilterCoefRegBase, Coefficients);
            SetFilterInfo(FilterInfoRegBase, FilterProp);
        }

        public void SetFilterParameterPermanent(uint FilterCoefSet1RegBase, uint FilterCoefSet1DmaReg, uint FilterCoefSet2RegBase, uint FilterCoefSet2DmaReg, uint FilterInfoRegBase, uint FilterInfoDmaReg, uint EEPROMBase, uint EEPROMSize)
        {
            // Each value comes from ReadRegister at the live register base and goes to the
            // matching DMA register offset inside the EEPROM given by EEPROMBase and EEPROMSize.
            SetCoefficientsPermanent(EEPROMBase, FilterCoefSet1DmaReg, FilterCoefSet1RegBase, EEPROMSize);
            SetCoefficientsPermanent(EEPROMBase, FilterCoefSet2DmaReg, FilterCoefSet2RegBase, EEPROMSize);
            SetInfoPermanent(EEPROMBase, FilterInfoDmaReg, FilterInfoRegBase, EEPROMSize);
        }

        public void SetFilterParameterPermanent(uint FilterCoefRegBase, uint FilterCoefDmaReg, uint FilterInfoRegBase, uint FilterInfoDmaReg, uint EEPROMBase, uint EEPROMSize)
        {
            SetCoefficientsPermanent(EEPROMBase, FilterCoefDmaReg, FilterCoefRegBase, EEPROMSize);
            SetInfoPermanent(EEPROMBase, FilterInfoDmaReg, FilterInfoRegBase, EEPROMSize);
        }

        public void EraseFilterParameterPermanent(uint FilterCoefSet1DmaReg, uint FilterCoefSet2DmaReg, uint FilterInfoDmaReg, uint EEPROMBase, uint EEPROMSize)
        {
            EraseCoefficientsPermanent(EEPROMBase, FilterCoefSet1DmaReg, EEPROMSize);
            EraseCoefficientsPermanent(EEPROMBase, FilterCoefSet2DmaReg, EEPROMSize);
            // The info words are cleared inline, the same two that EraseInfoPermanent clears:
            // FilterInfoDmaReg and FilterInfoDmaReg + 4.
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterInfoDmaReg, EEPROMSize);
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterInfoDmaReg + 4, EEPROMSize);
            GC.KeepAlive(this);
        }

        public void EraseFilterParameterPermanent(uint FilterCoefDmaReg, uint FilterInfoDmaReg, uint EEPROMBase, uint EEPROMSize)
        {
            EraseCoefficientsPermanent(EEPROMBase, FilterCoefDmaReg, EEPROMSize);
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterInfoDmaReg, EEPROMSize);
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterInfoDmaReg + 4, EEPROMSize);
            GC.KeepAlive(this);
        }

        void SetFilterCoefficients(uint FilterCoefBase, CFilterCoefficientsNet Coefficients)
        {
            CFilterCoefficientsNet.s_FilterAttributesNet attributes;
            // Every coefficient is read with the same default attributes that
            // GetDefaultFilterAttributes builds.
            attributes = new CFilterCoefficientsNet.s_FilterAttributesNet(Module1.bjj());
            // Packs the low three bits of GetUintA(1) and GetUintA(2) into one word: A1 lands in
            // bits 29 to 31 and A2 in bits 13 to 15. For A1 = 5 and A2 = 3, (5 << 16) | 3 =
            // 0x50003, and shifting left by 13 gives 0xA0006000.
            uint attributeBits = (uint)((Coefficients.GetUintA(1, attributes) & 7u) << 16);
            attributeBits =
                ((uint)Coefficients.GetUintA(2, attributes) & 7u | attributeBits) << 13;
            // B values fill offsets 0, 8 and 16; the A values shifted right by 3 fill 12 and 20,
            // and their low three bits go only into the packed word at 24. Offset 4 is not written
            // here.
            m_pBranelorUsb.WriteRegister(FilterCoefBase, (uint)Coefficients.GetUintB(0, attributes));
            m_pBranelorUsb.WriteRegister(FilterCoefBase + 8u, (uint)Coefficients.GetUintB(1, attributes));
            m_pBranelorUsb.WriteRegister(FilterCoefBase + 12u, (uint)(Coefficients.GetUintA(1, attributes) >> 3));
            m_pBranelorUsb.WriteRegister(FilterCoefBase + 16u, (uint)Coefficients.GetUintB(2, attributes));
            m_pBranelorUsb.WriteRegister(FilterCoefBase + 20u, (uint)(Coefficients.GetUintA(2, attributes) >> 3));
            m_pBranelorUsb.WriteRegister(FilterCoefBase + 24u, attributeBits);
            GC.KeepAlive(this);
        }

        void SetFilterInfo(uint FilterInfoBase, CFilterPropertyNet FilterProp)
        {
            // Info word layout: Order in bits 24 to 31, FilterBand in 16 to 23, FilterFamily in 8
            // to 15, low byte 0; Order 4, band 1 and family 2 give 0x04010200. A band or family
            // above 255 would overlap the next field up.
            uint info = FilterProp.Order << 24;
            info |= (uint)((int)FilterProp.FilterBand << 16);
            info |= (uint)((int)FilterProp.FilterFamily << 8);
            // The corner frequency goes unchanged to the first word, the packed info word to the
            // second.
            m_pBranelorUsb.WriteRegister(FilterInfoBase, FilterProp.CornerFrequencymHz);
            m_pBranelorUsb.WriteRegister(FilterInfoBase + 4u, info);
            GC.KeepAlive(this);
        }

        void SetCoefficientsPermanent(uint EEPROMBase, uint FilterCoefDmaReg, uint FilterCoefBase, uint EEPROMSize)
        {
            // Copies the same six offsets SetFilterCoefficients writes, each value read from its
            // register just before it is stored.
            m_pBranelorUsb.WriteEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg, m_pBranelorUsb.ReadRegister(FilterCoefBase), EEPROMSize);
            m_pBranelorUsb.WriteEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg + 8u, m_pBranelorUsb.ReadRegister(FilterCoefBase + 8u), EEPROMSize);
            m_pBranelorUsb.WriteEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg + 12u, m_pBranelorUsb.ReadRegister(FilterCoefBase + 12u), EEPROMSize);
            m_pBranelorUsb.WriteEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg + 16u, m_pBranelorUsb.ReadRegister(FilterCoefBase + 16u), EEPROMSize);
            m_pBranelorUsb.WriteEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg + 20u, m_pBranelorUsb.ReadRegister(FilterCoefBase + 20u), EEPROMSize);
            m_pBranelorUsb.WriteEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg + 24u, m_pBranelorUsb.ReadRegister(FilterCoefBase + 24u), EEPROMSize);
            GC.KeepAlive(this);
        }

        void SetInfoPermanent(uint EEPROMBase, uint FilterInfoDmaReg, uint FilterInfoBase, uint EEPROMSize)
        {
            m_pBranelorUsb.WriteEepromRegisterPreconfig(EEPROMBase, FilterInfoDmaReg, m_pBranelorUsb.ReadRegister(FilterInfoBase), EEPROMSize);
            m_pBranelorUsb.WriteEepromRegisterPreconfig(EEPROMBase, FilterInfoDmaReg + 4u, m_pBranelorUsb.ReadRegister(FilterInfoBase + 4u), EEPROMSize);
            GC.KeepAlive(this);
        }

        void EraseCoefficientsPermanent(uint EEPROMBase, uint FilterCoefDmaReg, uint EEPROMSize)
        {
            // Clears seven words: the six that SetCoefficientsPermanent writes plus offset 4,
            // which is cleared last.
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg, EEPROMSize);
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg + 8u, EEPROMSize);
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg + 12u, EEPROMSize);
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg + 16u, EEPROMSize);
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg + 20u, EEPROMSize);
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg + 24u, EEPROMSize);
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterCoefDmaReg + 4u, EEPROMSize);
            GC.KeepAlive(this);
        }

        void EraseInfoPermanent(uint EEPROMBase, uint FilterInfoDmaReg, uint EEPROMSize)
        {
            // Clears the same two info words that the public erase methods clear inline.
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterInfoDmaReg, EEPROMSize);
            m_pBranelorUsb.EraseEepromRegisterPreconfig(EEPROMBase, FilterInfoDmaReg + 4u, EEPROMSize);
            GC.KeepAlive(this);
        }
    }
}
