/*
 * Registers AutoMapper conversions both ways between cysalinApply and cysalinApplyDTO.
 */
using AutoMapper;
using velvoTor.Domain;
using velvoTor.Domain.DTOs;

namespace velvoTor.Interface.AutoMapperProfile
{
    public class cysalinApplyProfile : Profile
    {
        public cysalinApplyProfile()
        {
            // Each CreateMap covers one direction, so both are declared.
            CreateMap<cysalinApply, cysalinApplyDTO >();
            CreateMap<cysalinApplyDTO, cysalinApply>();
        }
    }
}
